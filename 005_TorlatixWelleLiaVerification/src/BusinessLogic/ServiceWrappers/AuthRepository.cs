/*
 * Fetches user details from the auth service through an AuthProxy and maps the proxy's user record
 * onto a UserInfo. The proxy is built from the HTTP context provider, the auth info storage and
 * values from the common configuration. It is created once per instance and disposed in Dispose.
 */
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using System;
using System.Threading.Tasks;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
  public class AuthRepository : IAuthRepository, IDisposable
  {
    private readonly AuthProxy _cacheService;

    public AuthRepository(
      IHttpContextProvider provider,
      IVerificationAuthInfoStorage authInfoStorage,
      ICommonConfig commonConfig)
    {
      _cacheService = new AuthProxy(provider, authInfoStorage, commonConfig.ApplicationServer, NonLocalizedResources.AuthServiceWindowsSuffix,
        NonLocalizedResources.AuthServiceCustomSuffix, commonConfig.GetAdditionalHeaders(), commonConfig.UseClientCertificate, commonConfig.ClientCertificateThumbprint);
    }

    public async Task<UserInfo> GetUserInfoAsync(string userName)
    {
      // Wraps the proxy's Begin/End pair as a Task, and a null user becomes null. If the call
      // faults, reading task.Result in the continuation rethrows the error wrapped in an
      // AggregateException.
      return await Task.Factory.FromAsync(_cacheService.BeginGetUser, _cacheService.EndGetUser, userName, null).ContinueWith(
        (task) =>
          {
            if (task.Result == null)
              return null;

            return new UserInfo()
            {
              Id = task.Result.Id,
              FullName = task.Result.FullName,
              Name = task.Result.Name,
              Email = task.Result.Email,
              TenantId = task.Result.TenantId,
            };
          }).ConfigureAwait(false);
    }

    public void Dispose()
    {
      _cacheService?.Dispose();
    }

    /// <summary>
    /// Runs the call and, when a SoapException carries a Detail element, throws a plain Exception
    /// holding that element's inner text. Without Detail, the original exception propagates
    /// unchanged.
    /// </summary>
    private T runServiceMethod<T>(Func<T> method)
    {
      try
      {
        return method();
      }
      catch (global::System.Web.Services.Protocols.SoapException e)
      {
        if (e.Detail != null)
        {
          throw new Exception(e.Detail.InnerText);
        }

        throw;
      }
    }

    private void runServiceMethod(Action method)
    {
      runServiceMethod(() =>
      {
        method();
        return 1;
      });
    }
  }
}
