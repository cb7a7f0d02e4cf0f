/*
 * Lets callers search, look up, add, update and delete records in a database cache through a
 * DbCacheProxy built once in the constructor and released by Dispose. Search and Lookup first
 * clean the filter pairs with fixFilters, then call the proxy and turn each returned row into one
 * array of DbCacheResult. The edit methods HTML-decode every value before sending it. Every proxy
 * call goes through runServiceMethod, so SOAP faults surface the same way for all operations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services.Protocols;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.DbCache;
using Torlatix.WelleLia.Verification.DbCacheService2;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    public sealed class DbCacheRepository: IDbCacheInfoRepository, IDisposable
    {
        private readonly DbCacheProxy _cacheService;

        public DbCacheRepository(IHttpContextProvider provider, IVerificationAuthInfoStorage authInfoStorage, ICommonConfig commonConfig) {

            _cacheService = new DbCacheProxy(provider, authInfoStorage, commonConfig.ApplicationServer,
                App_GlobalResources.NonLocalizedResources.DbCacheSuffix,
                App_GlobalResources.NonLocalizedResources.DbCacheExternalSuffix,
                commonConfig.GetAdditionalHeaders(), commonConfig.UseClientCertificate, commonConfig.ClientCertificateThumbprint, commonConfig.DbCacheProxyTimeout);
        }

        public List<DbCacheResult[]> Search(DbCacheRequestModel requestParams) {

            var filters = fixFilters(requestParams);

            var result = runServiceMethod(() => _cacheService.Search(requestParams.ProjectId, requestParams.TemplateId, requestParams.TemplateVersion,
                requestParams.CacheName, filters, requestParams.MaxRows));

            // A null service reply gives null here, not an empty list. Each row becomes one array
            // with its fields in service order.
            return result?.Select(resultRow => resultRow.Fields.Select(rowItem => {

                var newName = rowItem.FieldName;
                var newValue = rowItem.FieldValue;

                return new DbCacheResult {
                    FieldName = newName,
                    FieldValue = newValue
                };
            }).ToArray()).ToList();
        }

        public List<DbCacheResult[]> Lookup(DbCacheRequestModel requestParams) {

            var cacheName = requestParams.CacheName;
            var filters = fixFilters(requestParams);

            var lookupResult = runServiceMethod(() => _cacheService.Lookup(requestParams.ProjectId, requestParams.TemplateId, requestParams.TemplateVersion,
                cacheName, filters, requestParams.EditableFieldName, requestParams.EditableFieldCursorPos, requestParams.AllowMultipleColumnResults));

            // Unlike Search, each field here also carries the service's SymbolHits as BoldMask.
            return lookupResult?.Select(resultRow => resultRow.ResultFields.Select(rowItem => {

                var newName = rowItem.FieldName;

                var newValue = rowItem.FieldValue;

                return new DbCacheResult {
                    FieldName = newName,
                    FieldValue = newValue,
                    BoldMask = rowItem.SymbolHits
                };
            }).ToArray()).ToList();
        }

        public string AddEntity(DbCacheEditRequest requestParams) {

            // Only the values are HTML-decoded, not the column names, so Columns and Values must
            // stay matched by index. The string that AddRecord returns goes back to the caller,
            // and the last argument is always an empty string.
            return runServiceMethod(() => _cacheService.AddRecord(requestParams.ProjectId, requestParams.TemplateId, requestParams.TemplateVersion,
                requestParams.CacheName, requestParams.Columns, requestParams.Values.Select(HttpUtility.HtmlDecode).ToArray(), string.Empty));
        }

        public void EditEntity(DbCacheEditRequest requestParams) {

            runServiceMethod(() => _cacheService.UpdateRecord(requestParams.ProjectId, requestParams.TemplateId, requestParams.TemplateVersion, 
                requestParams.CacheName, requestParams.Columns, requestParams.Values.Select(HttpUtility.HtmlDecode).ToArray()));
        }

        public void RemoveEntity(DbCacheEditRequest requestParams) {

            runServiceMethod(() => _cacheService.DeleteRecord(requestParams.ProjectId, requestParams.TemplateId, requestParams.TemplateVersion,
                requestParams.CacheName, requestParams.Columns, requestParams.Values.Select(HttpUtility.HtmlDecode).ToArray()));
        }

        /// <summary>
        /// Never returns null, and a null SearchPairs gives an empty array. Null pairs are dropped,
        /// as are pairs whose name and value are both null or empty. For example, {"", "abc"} is
        /// kept and {"", ""} is dropped. Kept values are HTML-decoded, so "a&amp;amp;b" is sent as
        /// "a&amp;b".
        /// </summary>
        private SearchPair[] fixFilters(DbCacheRequestModel requestModel) {

            if (requestModel.SearchPairs == null)
                return new SearchPair[0];

            return requestModel.SearchPairs

                .Where(x => x != null && (!string.IsNullOrEmpty(x.FieldName) || !string.IsNullOrEmpty(x.FieldValue)))

                .Select(x => new SearchPair { FieldName = x.FieldName, FieldValue = HttpUtility.HtmlDecode(x.FieldValue) })
               .ToArray();
        }

        private T runServiceMethod<T>(Func<T> method) {

            try
            {
                return method();
            }
            catch (SoapException ex)
            {
                // A fault that has a Detail element is rethrown as a plain Exception whose message
                // is the detail's inner text, and the SoapException is not attached as an inner
                // exception. A fault without a Detail is rethrown unchanged by the bare throw.
                if (ex.Detail != null)
                {
                    throw new Exception(ex.Detail.InnerText);
                }

                throw;
            }
        }

        /// <summary>
        /// Lets void proxy calls share the same fault handling by wrapping them to return a
        /// throwaway 1.
        /// </summary>
        private void runServiceMethod(Action method) {

            runServiceMethod(() => {

                method();
                return 1;
            });
        }

        public void Dispose() => _cacheService?.Dispose();
    }
}
