/*
 * Obtains, renews and returns license tickets for a session by running each request through the
 * application server proxy, and tags new ticket requests with the station type given at
 * construction. Renewal keeps the current ticket while it has not expired; otherwise it releases
 * that ticket and requests a new one.
 */
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.Infrastructure;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
	public class LicensingWrapper : ILicensingWrapper
	{
		private readonly IApplicationServer _appServerProxy;
		private readonly StationType _stationType;

		public LicensingWrapper(IApplicationServer appServerProxy, StationType stationType)
		{
			_appServerProxy = appServerProxy;
			_stationType = stationType;
		}

		#region ILicensingWrapper

		public async Task ReleaseLicenseAsync(int sessionId, int ticketId)
		{
			await _appServerProxy.RunServiceMethod(async service =>
			{
				await service.ReleaseTicketAsync(sessionId, ticketId).ConfigureAwait(false);
			}).ConfigureAwait(false);
		}

		public async Task<int> RequireLicenseAsync(int sessionId)
		{
			return await _appServerProxy.RunServiceMethod(async service =>
			{
				try
				{
					var ticketInfo = await service.GetNewTicketAsync(sessionId, (int)_stationType).ConfigureAwait(false);
					if (ticketInfo == null)
						throw new LicenseException {CannotGetTicket = true};

					return ticketInfo.TicketId;
				}
				catch (System.InvalidOperationException)
				{
					// InvalidOperationException passes through unwrapped.
					throw;
				}
				catch (System.Exception e)
				{
					// Any other failure is wrapped in a new LicenseException with CannotGetTicket
					// set, including the one thrown above for a null ticket.
					throw new LicenseException(e) {CannotGetTicket = true};
				}
			}).ConfigureAwait(false);
		}

		public async Task<int> UpdateLicenseAsync(int sessionId, int ticketId)
		{
			return await _appServerProxy.RunServiceMethod(async service =>
			{
				var ticketInfo = await service.UpdateTicketAsync(sessionId, ticketId).ConfigureAwait(false);
				if (ticketInfo == null)
					throw new LicenseException {CannotUpdateTicket = true};

				// ExpirationDate is read as a UTC Windows file time, and an expiry equal to now
				// still counts as valid.
				if (System.DateTime.FromFileTimeUtc(ticketInfo.ExpirationDate) >= System.DateTime.UtcNow)
					return ticketId;

				// The expired ticket is released first. The new ticket id returned may differ from
				// the ticketId passed in.
				await ReleaseLicenseAsync(sessionId, ticketId).ConfigureAwait(false);
				return await RequireLicenseAsync(sessionId).ConfigureAwait(false);
			}).ConfigureAwait(false);
		}

		#endregion
	}
}
