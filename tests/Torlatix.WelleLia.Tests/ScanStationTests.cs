using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Torlatix.WelleLia.ScanStation.Infrastructure.ModelBinders;
using Torlatix.WelleLia.ScanStation.Models.BatchModels;
using Xunit;

namespace Torlatix.WelleLia.Tests
{
    public class ScanStationTests
    {
        static ModelBindingContext Context<T>(IValueProvider values) => new ModelBindingContext
        {
            ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(null, typeof(T)),
            ValueProvider = values
        };

        static IValueProvider Query(string query) =>
            new NameValueCollectionValueProvider(HttpUtility.ParseQueryString(query), CultureInfo.InvariantCulture);

        // Manage/OpenOrCreate, Create, Open, GetRescan: one numeric projectId is required, regParams are "key:value".
        [Theory]
        [InlineData("projectId=5&batchTypeName=Invoices&batchName=B1&regParam=a:1&regParam=a:2", 5, "", "a=2")]
        [InlineData("batchTypeName=Invoices", -1, "projectId", "")]
        [InlineData("projectId=x", 0, "projectId", "")]
        [InlineData("projectId=1&projectId=2", -1, "projectId", "")]
        [InlineData("projectId=5&regParam=a&regParam=b:c:d&regParam=:v&regParam=k:v", 5, "RegParams", "k=v")]
        public void UserBatchSettingsBinderRequiresOneProjectIdAndKeyValueRegParams(string query, int projectId, string errorKey, string regParams)
        {
            var context = Context<UserBatchSettings>(Query(query));
            var model = (UserBatchSettings)new UserBatchSettingsModelBinder().BindModel(new ControllerContext(), context);

            Assert.Equal(projectId, model.ProjectId);
            Assert.Equal(errorKey, string.Join(",", context.ModelState.Where(s => s.Value.Errors.Count > 0).Select(s => s.Key)));
            Assert.Equal(regParams, string.Join(";", model.RegParams.Select(p => p.Key + "=" + p.Value)));
            if (errorKey == "projectId")
                Assert.Equal("Parameter projectId is missing.", context.ModelState["projectId"].Errors.Single().ErrorMessage);
        }

        // Batch/Index: batchId and projectGuid come from the route or the query; without them there is no model.
        [Theory]
        [InlineData("batchId=7&projectGuid=ABC&openMode=edit", "7|ABC|Edit")]
        [InlineData("batchId=7&projectGuid=ABC&openMode=scan", "7|ABC|NoMode")]
        [InlineData("batchId=7&projectGuid=ABC", "7|ABC|NoMode")]
        [InlineData("projectGuid=ABC", null)]
        [InlineData("batchId=seven&projectGuid=ABC", null)]
        [InlineData("batchId=7", null)]
        public void BatchRepresentationBinderNeedsNumericBatchIdAndProjectGuid(string query, string expected)
        {
            var model = (BatchRepresentationModel)new BatchRepresentationModelBinder()
                .BindModel(new ControllerContext(), Context<BatchRepresentationModel>(Query(query)));

            Assert.Equal(expected, model == null ? null : $"{model.BatchId}|{model.ProjectGuid}|{model.OpenMode}");
        }

        [Fact]
        public void BatchRepresentationBinderReadsRouteValues()
        {
            var route = new RouteValueDictionary { ["batchId"] = "12", ["projectGuid"] = "ABC" };
            var model = (BatchRepresentationModel)new BatchRepresentationModelBinder()
                .BindModel(new ControllerContext(), Context<BatchRepresentationModel>(new DictionaryValueProvider<object>(route, CultureInfo.InvariantCulture)));

            Assert.Equal("12|ABC|NoMode", $"{model.BatchId}|{model.ProjectGuid}|{model.OpenMode}");
        }
    }
}
