/*
 * Runs every application-server call through one shared service proxy and keeps the stored auth
 * ticket in step with it. The constructor builds the proxy from the common configuration, the
 * station type and the ticket that the storage holds at that moment. Each RunServiceMethod
 * overload, sync or async, hands the proxy to the caller's delegate. If the delegate throws, the
 * error is logged and rethrown, and in every case the proxy's current ticket is then copied back
 * into the storage. Dispose releases the proxy.
 */
using System;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using NLog;
using Task = System.Threading.Tasks.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    /// <summary>
    /// Both repositories below reach the server only through the IApplicationServer interface,
    /// which this class implements.
    /// </summary>
    public class ApplicationServiceWrapperBase : IDisposable, IApplicationServer
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Protected and not readonly, so derived classes can use or replace it; refreshAuthTicket
        /// reads its AuthTicket after every call.
        /// </summary>
        protected IServiceProxy ServiceProxy;
        /// <summary>
        /// The ticket here seeds the proxy once and is then overwritten after each call.
        /// </summary>
        private readonly IVerificationAuthInfoStorage _authInfoStorage;

        public ApplicationServiceWrapperBase(IHttpContextProvider provider,
            IVerificationAuthInfoStorage authInfoStorage,
            ICommonConfig commonConfig,
            StationType stationType)
        {
            _authInfoStorage = authInfoStorage;
            // The proxy gets the ticket value as of construction; later ticket changes go from the
            // proxy into the storage, never the other way.
            ServiceProxy = new FcServiceProxy(provider,
                authInfoStorage.AuthTicket,
                commonConfig.ApplicationServer,
                NonLocalizedResources.WebServiceHandlerSuffix,
                NonLocalizedResources.WebServiceExternalHandlerSuffix,
                commonConfig.GetAdditionalHeaders(),
                commonConfig.UseClientCertificate,
                commonConfig.ClientCertificateThumbprint,
                stationType
            );
        }
                       
        public void Dispose()
        {
            // Null-conditional, so Dispose does nothing when no proxy was created or a derived
            // class cleared it.
            ServiceProxy?.Dispose();
        }

        public T RunServiceMethod<T>(Func<IServiceProxy, T> action)
        {
            try
            {
                return action(ServiceProxy);
            }
            catch (Exception exc)
            {
                Logger.Error(exc, "ApplicationService error");
                // A bare throw keeps the original stack trace, so callers still receive the
                // original exception after it has been logged.
                throw;
            }
            finally
            {
                // Runs on success and on failure, so a ticket the proxy renewed during a failing
                // call is still stored.
                refreshAuthTicket();
            }
        }
        public void RunServiceMethod(Action<IServiceProxy> action)
        {
            try
            {
                action(ServiceProxy);
            }
            catch (Exception exc)
            {
                Logger.Error(exc, "ApplicationService error");
                throw;
            }
            finally
            {
                refreshAuthTicket();
            }
        }

        /// <summary>
        /// For an async delegate: the failure is logged and the ticket copied back once the awaited
        /// call has finished.
        /// </summary>
        public async Task<T> RunServiceMethod<T>(Func<IServiceProxy, Task<T>> action)
        {
            try
            {
                // Awaiting inside the try makes asynchronous faults reach the catch, and delays
                // the finally until the call has really finished.
                return await action(ServiceProxy).ConfigureAwait(false);
            }
            catch (Exception exc)
            {
                Logger.Error(exc, "ApplicationService error");
                throw;
            }
            finally
            {
                refreshAuthTicket();
            }
        }

        public async Task RunServiceMethod(Func<IServiceProxy, Task> action)
        {
            try
            {
                await action(ServiceProxy).ConfigureAwait(false);
            }
            catch (Exception exc)
            {
                Logger.Error(exc, "ApplicationService error");
                throw;
            }
            finally
            {
                refreshAuthTicket();
            }
        }

        /// <summary>
        /// Copies whatever ticket the proxy now holds, with no comparison against the stored one.
        /// </summary>
        private void refreshAuthTicket()
        {
            _authInfoStorage.AuthTicket = ServiceProxy.AuthTicket;
        }
    }
}
