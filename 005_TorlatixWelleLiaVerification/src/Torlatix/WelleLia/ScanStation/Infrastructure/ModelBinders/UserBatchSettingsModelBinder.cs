/*
 * Builds UserBatchSettings from the request's projectId, batchTypeName and batchName values and
 * its repeated regParam values. For this target type it always returns a model. Bad input is
 * recorded in ModelState instead of stopping the bind.
 */
using System;
using System.Web.Mvc;
using Torlatix.WelleLia.ScanStation.Models.BatchModels;
using Torlatix.WelleLia.Verification.App_GlobalResources;

namespace Torlatix.WelleLia.ScanStation.Infrastructure.ModelBinders
{
	public sealed class UserBatchSettingsModelBinder : IModelBinder
	{
		public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
		{
			if (bindingContext.ModelType != typeof(UserBatchSettings))
				return null;

			var incommingProjectIds = (string[])bindingContext.ValueProvider.GetValue("projectId")?.RawValue;
			int projectId = -1;
			// An absent or repeated projectId leaves -1. A single non-numeric value makes TryParse
			// set 0. Both cases add a model error.
			if (incommingProjectIds is null || incommingProjectIds.Length != 1
				|| !int.TryParse(incommingProjectIds[0], out projectId))
			{
				bindingContext.ModelState.AddModelError("projectId", string.Format(GlobalResources.ParameterIsMissing, "projectId"));
			}

			var incommingBatchTypeName = (string[]) bindingContext.ValueProvider.GetValue("batchTypeName")?.RawValue;
			// Only the first value is used, and any extra ones are ignored.
			string batchTypeName = incommingBatchTypeName != null && incommingBatchTypeName.Length > 0
				? incommingBatchTypeName[0]
				: null;

			var incommingBatchName = (string[])bindingContext.ValueProvider.GetValue("batchName")?.RawValue;
			string batchName = incommingBatchName != null && incommingBatchName.Length > 0
				? incommingBatchName[0]
				: null;

			var res = new UserBatchSettings
			{
				ProjectId = projectId,
				BatchTypeName = batchTypeName,
				BatchName = batchName
			};

			var incommingRegParams = (string[]) bindingContext.ValueProvider.GetValue("regParam")?.RawValue;
			for (int i = 0; i < incommingRegParams?.Length; i++)
			{
				// Each entry must be "key:value". For example, "a:1" sets RegParams["a"] to "1",
				// while "a:b:c", ":1" or "a:" add an error and are skipped. A repeated key keeps
				// its last value.
				var keyValuePair = incommingRegParams[i].Split(':');
				if (keyValuePair.Length != 2 || keyValuePair[0].Length == 0 ||
						keyValuePair[1].Length == 0)
				{
					bindingContext.ModelState.AddModelError("RegParams", "Wrong value");
					continue;
				}
				res.RegParams[keyValuePair[0]] = keyValuePair[1];
			}

			return res;
		}
	}
}
