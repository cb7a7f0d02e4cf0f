/*
 * Adapts one WelleliaServiceProxy to the IServiceProxy interface, so callers work with
 * business-model types instead of the web-service API types. Nearly every operation comes as a
 * blocking method and an async method. The async methods bridge the proxy's Begin/End pairs into
 * Tasks, either through Task.Factory.FromAsync or, when that cannot fit the call, through a
 * hand-written TaskCompletionSource callback. Results are converted with
 * WebServiceApiConverter.ToServiceModel. A null reply, or a false success flag, becomes null, and
 * null elements inside arrays stay as null entries. The only state is the wrapped proxy and the
 * station type, and both are fixed at construction.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using CSharpFunctionalExtensions;
using Api = Torlatix.WelleLia.Verification.WebServicesAPIv3;
using Task = System.Threading.Tasks.Task;
using ServiceTask = Torlatix.WelleLia.Verification.BusinessModels.ServiceModels.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
	/// <summary>
	/// Holds no mutable state, so an instance can serve many calls as long as the wrapped proxy
	/// allows concurrent use.
	/// </summary>
	public class FcServiceProxy : IServiceProxy
	{
		/// <summary>
		/// Created in the constructor and owned by this instance. Dispose releases it, and any
		/// later call goes to a disposed proxy.
		/// </summary>
		private readonly WelleliaServiceProxy _fcServiceProxy;

		/// <summary>
		/// Read only by GetFilteredBatches and GetFilteredBatchesAsync. There it becomes the
		/// boolean capture flag sent with the batch query.
		/// </summary>
		private readonly StationType _stationType;

		/// <summary>
		/// Wraps one WelleliaServiceProxy per instance. The station type is captured here
		/// because batch filtering depends on it.
		/// </summary>
		public FcServiceProxy(IHttpContextProvider provider, string authTicket, string appServer, string urlSuffixWindows, string urlSuffixCustom, string[] additionalHeaders, bool useClientCertificate, string clientCertificateThumbprint, StationType stationType)
		{
			// The Timeout is set once on the proxy this instance creates, so every call made
			// through the wrapper shares the same limit.
			_fcServiceProxy = new WelleliaServiceProxy(provider, authTicket, appServer, urlSuffixWindows, urlSuffixCustom, additionalHeaders, useClientCertificate, clientCertificateThumbprint)
				{ Timeout = 600000 };
			_stationType = stationType;
		}

		/// <summary>
		/// Reads straight through to the wrapped proxy, so it reflects whatever ticket that proxy
		/// currently holds.
		/// </summary>
		public string AuthTicket => _fcServiceProxy.AuthTicket;

		public void Dispose()
		{
			// The null-conditional call makes Dispose harmless if the field was never assigned,
			// for example when the proxy constructor threw.
			_fcServiceProxy?.Dispose();
		}
		#region Tickets

		public void ReleaseTicket(int sessionId, int ticketId)
		{
			// Passes the call through unchanged. Any exception from the service reaches the caller
			// as-is.
			_fcServiceProxy.ReleaseTicket(sessionId, ticketId);
		}

		public async Task ReleaseTicketAsync(int sessionId, int ticketId)
		{
			// FromAsync pairs the Begin and End methods and passes sessionId and ticketId as the
			// two typed arguments. With ConfigureAwait(false), the continuation does not return to
			// the caller's synchronization context.
			await Task.Factory
			          .FromAsync(_fcServiceProxy.BeginReleaseTicket, _fcServiceProxy.EndReleaseTicket, sessionId, ticketId, state: null)
			          .ConfigureAwait(continueOnCapturedContext: false);
		}

		public TicketInfo GetNewTicket(int sessionId, int stationType)
		{
			// Returns null in two distinct cases: the service reports failure through the boolean
			// result, or it reports success but leaves the out value null. Only a non-null item is
			// converted.
			if (!_fcServiceProxy.GetNewTicket(sessionId, stationType, out var item))
			{
				return null;
			}

			if (item == null)
			{
				return null;
			}

			return WebServiceApiConverter.ToServiceModel(item);
		}

		public async Task<TicketInfo> GetNewTicketAsync(int sessionId, int stationType)
		{
			// A TaskCompletionSource is used because EndGetNewTicket returns its payload through
			// an out parameter. FromAsync only accepts an End delegate that returns the result
			// directly.
			var tcs = new TaskCompletionSource<TicketInfo>();

			_fcServiceProxy.BeginGetNewTicket(sessionId, stationType, iar =>
			{
				try
				{
					// End must be called inside the callback, with the same IAsyncResult, to
					// collect the outcome. Any remote failure is thrown here.
					var success    = _fcServiceProxy.EndGetNewTicket(iar, out var returnValue);
					// Applies the same two null rules as the sync method. For example, success
					// false gives null; success true with a null item gives null; success true
					// with an item gives its converted model.
					var serviceRes = !success ? null : returnValue == null ? null : WebServiceApiConverter.ToServiceModel(returnValue);
					tcs.SetResult(serviceRes);
				}
				catch (Exception ex)
				{
					// Routes the End failure into the task, so awaiting the result rethrows the
					// original exception rather than losing it on the callback thread.
					tcs.SetException(ex);
				}
			}, asyncState: null);
			// Completes only after the callback has called SetResult or SetException. The Begin
			// call itself returns right away.
			return (await tcs.Task.ConfigureAwait(false));
		}
		#endregion
		#region GetNewTicket/UpdateTicket/GetDocumentResultsList/LoadDocumentResult
		public TicketInfo UpdateTicket(int sessionId, int ticketId)
		{
			// Mirrors GetNewTicket: a false flag or a null out value yields null, and only a real
			// ticket is converted.
			if (!_fcServiceProxy.UpdateTicket(sessionId, ticketId, out var returnValue))
			{
				return null;
			}

			if (returnValue == null)
			{
				return null;
			}

			return WebServiceApiConverter.ToServiceModel(returnValue);
		}

		public async Task<TicketInfo> UpdateTicketAsync(int sessionId, int ticketId)
		{
			var tcs = new TaskCompletionSource<TicketInfo>();

			// Same out-parameter bridge as GetNewTicketAsync, since EndUpdateTicket also returns
			// its ticket through an out argument.
			_fcServiceProxy.BeginUpdateTicket(sessionId, ticketId, iar =>
			{
				try
				{
					var success    = _fcServiceProxy.EndUpdateTicket(iar, out var returnValue);
					var serviceRes = !success ? null : returnValue == null ? null : WebServiceApiConverter.ToServiceModel(returnValue);
					tcs.SetResult(serviceRes);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return (await tcs.Task.ConfigureAwait(false));

		}
		#endregion
		#region GetDocuments

		public Document[] GetDocuments(int sessionId, int batchId)
		{
			// A null array from the service is returned as null rather than as an empty array.
			// Callers must check for both.
			var returnValue = _fcServiceProxy.GetDocuments(sessionId, batchId);

			if (returnValue == null)
			{
				return null;
			}

			// Each element is mapped on its own, so the result keeps the service array's length
			// and order. A null entry at position 2 stays null at position 2.
			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<Document[]> GetDocumentsAsync(int sessionId, int batchId)
		{
			// When the service call faults, reading task.Result inside ContinueWith throws the
			// error wrapped in an AggregateException. Callers of this method therefore see that
			// wrapper, not the original exception type.
			return await Task<Api.Document[]>.Factory
			                             .FromAsync(_fcServiceProxy.BeginGetDocuments, _fcServiceProxy.EndGetDocuments, sessionId, batchId, state: null)
			                             .ContinueWith(task =>
			                              {
				                              var result = task.Result;
				                              // Null handling matches the sync GetDocuments: a
				                              // null array gives null, and null elements are kept.
				                              if (result == null)
				                              {
					                              return null;
				                              }
				                              return result.Select(x =>
				                                           {
					                                           if (x == null)
					                                           {
						                                           return null;
					                                           }
					                                           return WebServiceApiConverter.ToServiceModel(x);
				                                           })
				                                           .ToArray();
			                              }).ConfigureAwait(false);
		}
		#endregion

		#region Results

		public string[] GetDocumentResultsList(int sessionId, int batchId, int documentId)
		{
			// Returns the service's string array as-is, with no copy or conversion.
			return _fcServiceProxy.GetDocumentResultsList(sessionId, batchId, documentId);
		}

		public async Task<string[]> GetDocumentResultsListAsync(int sessionId, int batchId, int documentId)
		{
			// Three typed arguments are the most that FromAsync overloads accept, which is why
			// this call fits FromAsync while four-argument calls need a TaskCompletionSource.
			return await Task<string[]>.Factory
			                           .FromAsync(_fcServiceProxy.BeginGetDocumentResultsList, _fcServiceProxy.EndGetDocumentResultsList, sessionId, batchId,
				                           documentId, state: null).ConfigureAwait(false);
		}

		public Api.File LoadDocumentResult(int sessionId, int batchId, int documentId, string fileName)
		{
			// Returns the web-service File type unconverted, unlike most methods here, which
			// return business models.
			return _fcServiceProxy.LoadDocumentResult(sessionId, batchId, documentId, fileName);
		}

		public async Task<Api.File> LoadDocumentResultAsync(int sessionId, int batchId, int documentId, string fileName)
		{
			// The call has four arguments plus the file name's position, more than FromAsync's
			// three-argument limit, so completion is wired by hand.
			var tcs = new TaskCompletionSource<Api.File>();
			_fcServiceProxy.BeginLoadDocumentResult(sessionId, batchId, documentId, fileName, iar =>
			{
				try
				{
					// Any failure from EndLoadDocumentResult is caught below and placed on the
					// task.
					var returnValue = _fcServiceProxy.EndLoadDocumentResult(iar);
					tcs.SetResult(returnValue);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return await tcs.Task
			                .ConfigureAwait(false);
		}
		#endregion

		#region GetDocument

		public Document GetDocument(int sessionId, int batchId, int documentId)
		{
			// A null document from the service yields null; anything else is converted.
			var item = _fcServiceProxy.GetDocument(sessionId, batchId, documentId);
			if (item == null)
			{
				return null;
			}

			return WebServiceApiConverter.ToServiceModel(item);
		}

		public async Task<Document> GetDocumentAsync(int sessionId, int batchId, int documentId)
		{
			// Awaits the raw result first and converts afterward. A fault therefore surfaces as
			// the original exception, not wrapped the way the ContinueWith-based methods wrap it.
			var document = await Task<Api.Document>.Factory
			                       .FromAsync(_fcServiceProxy.BeginGetDocument, _fcServiceProxy.EndGetDocument, sessionId, batchId, documentId, state: null)
			                       .ConfigureAwait(false);
			return document == null
				       ? null
				       : WebServiceApiConverter.ToServiceModel(document);
		}
		#endregion

		#region DocumentPriority
		public void SetDocumentPriority(int sessionId, int batchId, int documentId, int priority)
		{
			// Fire-and-forget from the caller's view: there is no return value, and only
			// exceptions signal failure.
			_fcServiceProxy.SetDocumentPriority(sessionId, batchId, documentId, priority);
		}
		public async Task SetDocumentPriorityAsync(int sessionId, int batchId, int documentId, int priority)
		{
			// The bool type argument only serves as a completion signal. The value true set below
			// is never read by the awaiter.
			var tcs = new TaskCompletionSource<bool>();
			_fcServiceProxy.BeginSetDocumentPriority(sessionId, batchId, documentId, priority, iar =>
			{
				try
				{
					// Calling End observes any error raised by the priority change, before the
					// task is marked complete.
					_fcServiceProxy.EndSetDocumentPriority(iar);
					tcs.SetResult(true);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			await tcs.Task
			         .ConfigureAwait(false);
		}
		#endregion

		#region DeleteDocument

		public bool DeleteDocument(int sessionId, int batchId, int documentId)
		{
			// The boolean comes straight from the service, with no extra interpretation.
			return _fcServiceProxy.DeleteDocument(sessionId, batchId, documentId);
		}

		public async Task<bool> DeleteDocumentAsync(int sessionId, int batchId, int documentId)
		{
			// The End delegate returns bool, which fixes the Task<bool> result type.
			return await Task<bool>.Factory
			                       .FromAsync(_fcServiceProxy.BeginDeleteDocument, _fcServiceProxy.EndDeleteDocument, sessionId, batchId, documentId,
				                       state: null).ConfigureAwait(false);
		}

		#endregion

		#region Attachments

		public string[] GetAttachmentNames(int objectId, int batchId, int projectId, int typeId)
		{
			// The wrapped call takes typeId first and then objectId, batchId and projectId. This
			// method's own parameter order differs, so the arguments are reordered here.
			return _fcServiceProxy.GetAttachmentNames(typeId, objectId, batchId, projectId);
		}

		public byte[] GetAttachment(int objectId, int batchId, int projectId, int typeId, string name, int sessionId)
		{
			// LoadAttachment receives sessionId first and the name last. Only the Bytes of the
			// returned object are handed back, so the returned attachment must not be null.
			var attachment = _fcServiceProxy.LoadAttachment(sessionId, typeId, objectId, batchId, projectId, name);
			return attachment.Bytes;
		}

		#endregion
		#region GetFile

		public byte[] GetFile(string name)
		{
			// Only the file's Bytes leave this method. The rest of the returned File object is
			// dropped.
			Api.File file = _fcServiceProxy.LoadCustomFile(name);
			return file.Bytes;
		}

		#endregion

		#region Sessions
		public int OpenSession(int roleType, int stationType)
		{
			// Returns the service's integer result without checking or mapping it.
			return _fcServiceProxy.OpenSession(roleType, stationType);
		}

		public async Task<int> OpenSessionAsync(int roleType, int stationType)
		{
			// The two integer arguments go to FromAsync in the same order as in the sync call.
			return (await Task<int>.Factory
			                 .FromAsync(_fcServiceProxy.BeginOpenSession, _fcServiceProxy.EndOpenSession, roleType, stationType, state: null)
			                 .ConfigureAwait(false));
		}

		public void CloseSession(int sessionId)
		{
			_fcServiceProxy.CloseSession(sessionId);
		}

		public async Task CloseSessionAsync(int sessionId)
		{
			// Uses the one-argument FromAsync overload, since CloseSession takes only the session
			// id.
			await Task.Factory
			          .FromAsync(_fcServiceProxy.BeginCloseSession, _fcServiceProxy.EndCloseSession, sessionId, state: null)
			          .ConfigureAwait(false);
		}

		public bool IsSessionExists(int sessionId)
		{
			// The existence check is done by the service. No local cache is consulted.
			return _fcServiceProxy.IsSessionExists(sessionId);
		}

		public async Task<bool> IsSessionExistsAsync(int sessionId)
		{
			return (await Task<bool>.Factory
			                  .FromAsync(_fcServiceProxy.BeginIsSessionExists, _fcServiceProxy.EndIsSessionExists, sessionId, state: null)
			                  .ConfigureAwait(false));
		}
		#endregion

		#region User
		public User[] GetAvailableUsers(int projectId, int batchTypeId, int stageId)
		{
			// A null array yields null, and null users inside the array stay null after
			// conversion.
			var returnValue = _fcServiceProxy.GetAvailableUsers(projectId, batchTypeId, stageId);
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<User[]> GetAvailableUsersAsync(int projectId, int batchTypeId, int stageId)
		{
			// As with the other ContinueWith-based async lists, a faulted service call surfaces as
			// an AggregateException when Result is read.
			return await Task<Api.User[]>.Factory
			                         .FromAsync(_fcServiceProxy.BeginGetAvailableUsers, _fcServiceProxy.EndGetAvailableUsers, projectId, batchTypeId, stageId,
				                         state: null).ContinueWith(task =>
			                          {
				                          var result = task.Result;
				                          if (result == null)
				                          {
					                          return null;
				                          }
				                          return result.Select(x =>
				                                       {
					                                       if (x == null)
					                                       {
						                                       return null;
					                                       }
					                                       return WebServiceApiConverter.ToServiceModel(x);
				                                       })
				                                       .ToArray();
			                          }).ConfigureAwait(false);
		}

		public int AddUserIfNotExist()
		{
			// Takes no arguments, so the user it acts on is determined by the wrapped proxy's own
			// context.
			return _fcServiceProxy.AddUserIfNotExist();
		}

		public async Task<int> AddUserIfNotExistAsync()
		{
			// Uses the zero-argument FromAsync overload, which passes only the callback and state
			// to BeginAddUserIfNotExist.
			return (await Task<int>.Factory.FromAsync(_fcServiceProxy.BeginAddUserIfNotExist, _fcServiceProxy.EndAddUserIfNotExist, state: null)
			                .ConfigureAwait(false));
		}
		#endregion

		#region Roles

		public Role[] GetRoles(int projectId)
		{
			// Converts each non-null role and keeps null entries in place, so indexes match the
			// service array.
			var returnValue = _fcServiceProxy.GetRoles(projectId);
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<Role[]> GetRolesAsync(int projectId)
		{
			// Conversion runs in the continuation after the remote call completes, not on the
			// caller's thread.
			return await Task<Api.Role[]>.Factory
			                         .FromAsync(_fcServiceProxy.BeginGetRoles, _fcServiceProxy.EndGetRoles, projectId, state: null)
			                         .ContinueWith(task =>
			                          {
				                          var result = task.Result;
				                          if (result == null)
				                          {
					                          return null;
				                          }
				                          return result.Select(x =>
				                                       {
					                                       if (x == null)
					                                       {
						                                       return null;
					                                       }
					                                       return WebServiceApiConverter.ToServiceModel(x);
				                                       })
				                                       .ToArray();
			                          }).ConfigureAwait(false);
		}

		public int[] GetUserRoles(int projectId)
		{
			// Role identifiers are returned as raw integers, with no model conversion.
			return _fcServiceProxy.GetUserRoles(projectId);
		}

		public async Task<int[]> GetUserRolesAsync(int projectId)
		{
			// Straight FromAsync bridge. A fault propagates unwrapped because there is no
			// ContinueWith step.
			return (await Task<int[]>.Factory
			                                        .FromAsync(_fcServiceProxy.BeginGetUserRoles, _fcServiceProxy.EndGetUserRoles, projectId, state: null)
			                                        .ConfigureAwait(false));
		}
		#endregion

		#region IsCurrentUserPowerUser

		public UserIdentity GetCurrentUserIdentity()
		{
			// Maps Tenant to TenantName and Name to UserName. The result is dereferenced directly,
			// so a null reply from the service throws here.
			var returnValue = _fcServiceProxy.GetCurrentUserIdentity();
			return new UserIdentity
			{
				TenantName = returnValue.Tenant,
				UserName   = returnValue.Name
			};
		}

		public async Task<UserIdentity> GetCurrentUserIdentityAsync()
		{
			// Awaits the raw identity, then copies the same two fields as the sync method.
			var returnValue = await Task<Api.UserIdentity>.Factory
			                                      .FromAsync(_fcServiceProxy.BeginGetCurrentUserIdentity, _fcServiceProxy.EndGetCurrentUserIdentity,
				                                      state: null).ConfigureAwait(false);
			return new UserIdentity
			{
				TenantName = returnValue.Tenant,
				UserName   = returnValue.Name
			};
		}

		#endregion

		#region Settings

		public string GetSettingValue(int userId, int projectId, int batchTypeId, string settingName)
		{
			// The setting is looked up by user, project, batch type and name. Whatever string the
			// service returns, including null, is passed back unchanged.
			return _fcServiceProxy.GetSettingValue(userId, projectId, batchTypeId, settingName);
		}

		public async Task<string> GetSettingValueAsync(int userId, int projectId, int batchTypeId, string settingName)
		{
			// Four arguments exceed FromAsync's three-argument overloads, so the callback sets the
			// result on a TaskCompletionSource.
			var tcs = new TaskCompletionSource<string>();
			_fcServiceProxy.BeginGetSettingValue(userId, projectId, batchTypeId, settingName, iar =>
			{
				try
				{
					var returnValue = _fcServiceProxy.EndGetSettingValue(iar);
					tcs.SetResult(returnValue);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return await tcs.Task
			                .ConfigureAwait(false);
		}

		public void SetSettingValue(int userId, int projectId, int batchTypeId, string settingName, string settingValue)
		{
			// A void call: success is silent, and any failure arrives as an exception from the
			// proxy.
			_fcServiceProxy.SetSettingValue(userId, projectId, batchTypeId, settingName, settingValue);
		}

		public async Task SetSettingValueAsync(int userId, int projectId, int batchTypeId, string settingName, string settingValue)
		{
			// With five arguments, a manual bridge is needed. The bool result only marks
			// completion.
			var tcs = new TaskCompletionSource<bool>();
			_fcServiceProxy.BeginSetSettingValue(userId, projectId, batchTypeId, settingName, settingValue, iar =>
			{
				try
				{
					// End is called to pick up any failure before completion is signalled.
					_fcServiceProxy.EndSetSettingValue(iar);
					tcs.SetResult(true);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			await tcs.Task.ConfigureAwait(false);
		}
		#endregion

		#region GetUser

		public int FindUser(string userLogin)
		{
			// Looks a user up by login and returns the service's integer result unchanged.
			return _fcServiceProxy.FindUser(userLogin);
		}

		public async Task<int> FindUserAsync(string userLogin)
		{
			// A single-argument FromAsync bridge that returns the same integer as the sync call.
			return await Task<int>.Factory.FromAsync(_fcServiceProxy.BeginFindUser, _fcServiceProxy.EndFindUser, userLogin, state: null).ConfigureAwait(false);
		}

		public User GetUser(int userId)
		{
			// A false flag from the service or a null out value both give null, matching the
			// ticket lookups above.
			if (!_fcServiceProxy.GetUser(userId, out var returnValue))
			{
				return null;
			}

			if (returnValue == null)
			{
				return null;
			}

			return WebServiceApiConverter.ToServiceModel(returnValue);
		}

		public async Task<User> GetUserAsync(int userId)
		{
			var tcs = new TaskCompletionSource<User>();
			// The out parameter on EndGetUser rules out FromAsync, so this uses the callback
			// bridge.
			_fcServiceProxy.BeginGetUser(userId, iar =>
			{
				try
				{
					var success    = _fcServiceProxy.EndGetUser(iar, out var returnValue);
					// Applies the same two-level null rule as GetUser before converting.
					var serviceRes = !success ? null : returnValue == null ? null : WebServiceApiConverter.ToServiceModel(returnValue);
					tcs.SetResult(serviceRes);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return (await tcs.Task.ConfigureAwait(false));

		}
		#endregion

		#region Batch

		public Batch[] GetBatches(int projectId, int sessionId, bool onlyPrivateBatches)
		{
			// The query arguments are passed in the same order the method receives them.
			var returnValue = _fcServiceProxy.GetBatches(projectId, sessionId, onlyPrivateBatches);
			if (returnValue == null)
			{
				return null;
			}

			// Keeps the service array's length and maps each non-null batch.
			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<Batch[]> GetBatchesAsync(int projectId, int sessionId, bool onlyPrivateBatches)
		{
			// Three typed arguments fit FromAsync. Conversion then runs in ContinueWith, where a
			// fault reaches callers wrapped in an AggregateException.
			return await Task<Api.Batch[]>.Factory
			                          .FromAsync(_fcServiceProxy.BeginGetBatches, _fcServiceProxy.EndGetBatches, projectId, sessionId, onlyPrivateBatches,
				                          state: null).ContinueWith(task =>
			                           {
				                           var result = task.Result;
				                           if (result == null)
				                           {
					                           return null;
				                           }

				                           return result.Select(x =>
				                                        {
					                                        if (x == null)
					                                        {
						                                        return null;
					                                        }

					                                        return WebServiceApiConverter.ToServiceModel(x);
				                                        })
				                                        .ToArray();
			                           }).ConfigureAwait(false);
		}

		public Batch GetBatch(int batchId)
		{
			// A null batch from the service gives null; anything else is converted.
			var item = _fcServiceProxy.GetBatch(batchId);
			if (item == null)
			{
				return null;
			}

			return WebServiceApiConverter.ToServiceModel(item);
		}

		public async Task<Batch> GetBatchAsync(int batchId)
		{
			// The continuation parameter holds the completed task. Its Result is the raw batch,
			// which is converted unless null.
			return await Task<Api.Batch>.Factory
			                        .FromAsync(_fcServiceProxy.BeginGetBatch, _fcServiceProxy.EndGetBatch, batchId, state: null)
			                        .ContinueWith(templates =>
			                         {
				                         var result = templates.Result;
				                         if (result == null)
				                         {
					                         return null;
				                         }

				                         return WebServiceApiConverter.ToServiceModel(result);
			                         }).ConfigureAwait(false);
		}

		public CountedCollection<Batch> GetFilteredBatches(
			int sessionId,
			int projectId,
			int batchTypeId,
			int[] stageTypes,
			int[] stageExtIds,
			string name,
			int batchPurpose,
			long startDate,
			long stopDate,
			long slaDateBeginRange,
			long slaDateEndRange,
			int slaStateFlags,
			int firstRecord,
			int recordsCount,
			RegistrationProperty[] filterRegParams,
			string[] excludeParamNames)
		{
			// The flag is true only when the wrapper was built for StationType.WebCapture; for
			// every other station type it is false.
			var isCaptureApp  = _stationType == StationType.WebCapture;
			// The service returns the total count as the method's result and the current page of
			// batches through the out parameter. filterRegParams is converted element by element
			// to web-service items, and a null filter array is sent as null.
			var itemsCount = _fcServiceProxy.GetFilteredBatches(
				sessionId,
				projectId,
				batchTypeId,
				stageTypes,
				stageExtIds,
				name,
				isCaptureApp,
				batchPurpose,
				startDate,
				stopDate,
				slaDateBeginRange,
				slaDateEndRange,
				slaStateFlags,
				firstRecord,
				recordsCount,
				filterRegParams != null ? filterRegParams.Select(x => WebServiceApiConverter.ToWebServiceItem(x)).ToArray() : null,
				excludeParamNames,
				out var returnValue);

			// TotalCount is set from the returned count even when Items is null. A caller can
			// therefore get a count with no items, and it should not derive the total from
			// Items.Length.
			return new CountedCollection<Batch>
			{
				Items = returnValue != null ? returnValue.Select(x =>
				{
					if (x == null)
					{
						return null;
					}

					return WebServiceApiConverter.ToServiceModel(x);
				}).ToArray() : null,
				TotalCount = itemsCount
			};
		}

		public async Task<CountedCollection<Batch>> GetFilteredBatchesAsync(int sessionId, int projectId, int batchTypeId, int[] stageTypes, int[] stageExtIds, string name, int batchPurpose, long startDate, long stopDate, long slaDateBeginRange, long slaDateEndRange, int slaStateFlags, int firstRecord, int recordsCount,
			RegistrationProperty[] filterRegParams, string[] excludeParamNames)
		{
			// Same capture flag as the sync method, computed before the call so the Begin
			// arguments match exactly.
			var isCaptureApp = _stationType == StationType.WebCapture;
			// Many arguments plus an out parameter on End rule out FromAsync, so the bridge is
			// built by hand.
			var tcs = new TaskCompletionSource<CountedCollection<Batch>>();
			// The filter properties are converted before Begin is called, so a converter failure
			// throws from this method instead of faulting inside the callback.
			_fcServiceProxy.BeginGetFilteredBatches(sessionId, projectId, batchTypeId, stageTypes, stageExtIds, name, isCaptureApp, batchPurpose, startDate, stopDate, slaDateBeginRange, slaDateEndRange, slaStateFlags, firstRecord, recordsCount,
				filterRegParams != null ? filterRegParams.Select(x => WebServiceApiConverter.ToWebServiceItem(x)).ToArray() : null, excludeParamNames, iar =>
			{
				try
				{
					// The out parameter carries the batch page and the return value carries the
					// total count, as in the sync version.
					var itemsCount = _fcServiceProxy.EndGetFilteredBatches(iar, out var returnValue);
					tcs.SetResult(new CountedCollection<Batch>
					{
						Items = returnValue != null ? returnValue.Select(x =>
						{
							if (x == null)
							{
								return null;
							}

							return WebServiceApiConverter.ToServiceModel(x);
						}).ToArray() : null,
						TotalCount = itemsCount
					});
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return await tcs.Task.ConfigureAwait(false);
		}

		#endregion

		#region OpenBatch

		public bool OpenBatch(int sessionId, int batchId)
		{
			// The boolean outcome of opening the batch comes straight from the service.
			return _fcServiceProxy.OpenBatch(sessionId, batchId);
		}

		public async Task<bool> OpenBatchAsync(int sessionId, int batchId)
		{
			// Returns the same boolean as OpenBatch, awaited without a continuation, so faults
			// propagate unwrapped.
			return await Task<bool>.Factory
			                       .FromAsync(_fcServiceProxy.BeginOpenBatch, _fcServiceProxy.EndOpenBatch, sessionId, batchId, state: null)
			                       .ConfigureAwait(false);
		}

		#endregion

		#region UpdateBatch

		public void UpdateBatch(int sessionId, Batch batch)
		{
			// A null batch is forwarded as null. Only a non-null batch is converted to the
			// web-service item.
			_fcServiceProxy.UpdateBatch(sessionId, batch != null ? WebServiceApiConverter.ToWebServiceItem(batch) : null);
		}

		public async Task UpdateBatchAsync(int sessionId, Batch batch)
		{
			// The conversion runs before Begin, inside the argument list, so it happens on the
			// caller's thread.
			await Task.Factory
			          .FromAsync(_fcServiceProxy.BeginUpdateBatch, _fcServiceProxy.EndUpdateBatch, sessionId,
				          batch != null ? WebServiceApiConverter.ToWebServiceItem(batch) : null, state: null).ConfigureAwait(false);
		}

		#endregion

		#region CloseBatch

		public void CloseBatch(int sessionId, int batchId)
		{
			// Ends the batch on the service side and returns nothing. Failures arrive as
			// exceptions.
			_fcServiceProxy.CloseBatch(sessionId, batchId);
		}

		public async Task CloseBatchAsync(int sessionId, int batchId)
		{
			// A two-argument FromAsync bridge with no result value.
			await Task.Factory
			          .FromAsync(_fcServiceProxy.BeginCloseBatch, _fcServiceProxy.EndCloseBatch, sessionId, batchId, state: null)
			          .ConfigureAwait(false);
		}

		#endregion

		#region DeleteBatch

		public bool DeleteBatch(int sessionId, int batchId)
		{
			// Deletion success is reported by the service's boolean and not checked further here.
			return _fcServiceProxy.DeleteBatch(sessionId, batchId);
		}

		public async Task<bool> DeleteBatchAsync(int sessionId, int batchId)
		{
			return await Task<bool>.Factory
			                       .FromAsync(_fcServiceProxy.BeginDeleteBatch, _fcServiceProxy.EndDeleteBatch, sessionId, batchId, state: null)
			                       .ConfigureAwait(false);
		}

		#endregion

		#region BatchTypes


		public BatchType GetBatchType(int batchTypeId)
		{
			// A null batch type yields null; anything else is converted.
			var item = _fcServiceProxy.GetBatchType(batchTypeId);
			if (item == null)
			{
				return null;
			}

			return WebServiceApiConverter.ToServiceModel(item);
		}

		public async Task<BatchType> GetBatchTypeAsync(int batchTypeId)
		{
			// Awaits before converting, so a fault surfaces as the original exception.
			var batchType = await Task<Api.BatchType>.Factory
			                       .FromAsync(_fcServiceProxy.BeginGetBatchType, _fcServiceProxy.EndGetBatchType, batchTypeId, state: null)
			                       .ConfigureAwait(false);
			return batchType == null
				       ? null
				       : WebServiceApiConverter.ToServiceModel(batchType);
		}

		#endregion

		#region SendBatchToStage

		public void SendBatchToStage(int sessionId, int batchId, int stageId)
		{
			// Moves the batch to the given stage on the service side. Nothing is returned.
			_fcServiceProxy.SendBatchToStage(sessionId, batchId, stageId);
		}

		public async Task SendBatchToStageAsync(int sessionId, int batchId, int stageId)
		{
			// Exactly three typed arguments, the most FromAsync supports, so no manual bridge is
			// needed here.
			await Task.Factory
			          .FromAsync(_fcServiceProxy.BeginSendBatchToStage, _fcServiceProxy.EndSendBatchToStage, sessionId, batchId, stageId,
				          state: null).ConfigureAwait(false);
		}

		#endregion

		#region SendDocumentsToStage
		public void SendDocumentsToStage(int sessionId, int batchId, int[] documentIds, int stageId)
		{
			// The documentIds array is passed through as given, with no copy or validation.
			_fcServiceProxy.SendDocumentsToStage(sessionId, batchId, documentIds, stageId);
		}

		public async Task SendDocumentsToStageAsync(int sessionId, int batchId, int[] documentIds, int stageId)
		{
			// Four arguments exceed FromAsync's limit, so completion is signalled through a
			// TaskCompletionSource<bool> whose value is unused.
			var tcs = new TaskCompletionSource<bool>();
			_fcServiceProxy.BeginSendDocumentsToStage(sessionId, batchId, documentIds, stageId, iar =>
			{
				try
				{
					_fcServiceProxy.EndSendDocumentsToStage(iar);
					tcs.SetResult(true);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			await tcs.Task
			         .ConfigureAwait(false);
		}
		#endregion

		#region GetBatchTypes

		public BatchType[] GetBatchTypes(int projectId)
		{
			// A null array from the service gives null; null entries are kept at their positions.
			var returnValue = _fcServiceProxy.GetBatchTypes(projectId);
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<BatchType[]> GetBatchTypesAsync(int projectId)
		{
			// A ContinueWith conversion with the same null rules and AggregateException wrapping
			// as the other list methods.
			return await Task<Api.BatchType[]>.Factory
			                              .FromAsync(_fcServiceProxy.BeginGetBatchTypes, _fcServiceProxy.EndGetBatchTypes, projectId, state: null)
			                              .ContinueWith(task =>
			                               {
				                               var result = task.Result;
				                               if (result == null)
				                               {
					                               return null;
				                               }

				                               return result.Select(x =>
				                                            {
					                                            if (x == null)
					                                            {
						                                            return null;
					                                            }

					                                            return WebServiceApiConverter.ToServiceModel(x);
				                                            })
				                                            .ToArray();
			                               }).ConfigureAwait(false);
		}

		#endregion

		#region GetAllowedBatchTypes

		public BatchTypeIdentity[] GetAllowedBatchTypes(int currentUserId, int roleType, int currentProjectId)
		{
			// The arguments go to the service in the same order: current user, role type, current
			// project.
			var returnValue = _fcServiceProxy.GetAllowedBatchTypes(currentUserId, roleType, currentProjectId);
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<BatchTypeIdentity[]> GetAllowedBatchTypesAsync(int currentUserId, int roleType, int currentProjectId)
		{
			// The continuation converts each BatchTypeIdentity and keeps nulls, matching the sync
			// method.
			return await Task<Api.BatchTypeIdentity[]>.Factory
			                                      .FromAsync(_fcServiceProxy.BeginGetAllowedBatchTypes,
				                                      _fcServiceProxy.EndGetAllowedBatchTypes, currentUserId, roleType,
				                                      currentProjectId, state: null)
			                                      .ContinueWith(templates =>
			                                       {
				                                       var result = templates.Result;
				                                       if (result == null)
				                                       {
					                                       return null;
				                                       }

				                                       return result.Select(x =>
				                                                    {
					                                                    if (x == null)
					                                                    {
						                                                    return null;
					                                                    }

					                                                    return WebServiceApiConverter.ToServiceModel(x);
				                                                    })
				                                                    .ToArray();
			                                       }).ConfigureAwait(false);
		}

		#endregion

		#region GetTemplates

		public Template[] GetTemplates(int projectId)
		{
			// Template lists follow the same conversion: a null array becomes null and null
			// entries are preserved.
			var returnValue = _fcServiceProxy.GetTemplates(projectId);
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<Template[]> GetTemplatesAsync(int projectId)
		{
			// Three-step flow: FromAsync issues the call, ContinueWith converts, and
			// ConfigureAwait(false) resumes off the caller's context.
			return await Task<Api.Template[]>.Factory
			                             .FromAsync(_fcServiceProxy.BeginGetTemplates, _fcServiceProxy.EndGetTemplates, projectId, state: null)
			                             .ContinueWith(templates =>
			                              {
				                              var result = templates.Result;
				                              if (result == null)
				                              {
					                              return null;
				                              }

				                              return result.Select(x =>
				                                           {
					                                           if (x == null)
					                                           {
						                                           return null;
					                                           }

					                                           return WebServiceApiConverter.ToServiceModel(x);
				                                           })
				                                           .ToArray();
			                              }).ConfigureAwait(false);
		}

		#endregion

		#region GetBatchTypeTemplates

		public int[] GetBatchTypeTemplates(int projectId, int batchTypeId)
		{
			// Returns template identifiers as a raw integer array.
			return _fcServiceProxy.GetBatchTypeTemplates(projectId, batchTypeId);
		}

		public async Task<int[]> GetBatchTypeTemplatesAsync(int projectId, int batchTypeId)
		{
			// The two integer arguments fit FromAsync directly.
			return await Task<int[]>.Factory
			                        .FromAsync(_fcServiceProxy.BeginGetBatchTypeTemplates, _fcServiceProxy.EndGetBatchTypeTemplates, projectId, batchTypeId,
				                        state: null).ConfigureAwait(false);
		}

		#endregion

		#region OpenProject

		public int OpenProject(int sessionId, string projectNameOrGuid)
		{
			// The project is named by a single string that the service interprets. Its integer
			// result is returned unchanged.
			return _fcServiceProxy.OpenProject(sessionId, projectNameOrGuid);
		}

		public async Task<int> OpenProjectAsync(int sessionId, string projectNameOrGuid)
		{
			// The string argument is passed to Begin as the second typed argument, after
			// sessionId.
			return await Task<int>.Factory
			                      .FromAsync(_fcServiceProxy.BeginOpenProject, _fcServiceProxy.EndOpenProject, sessionId, projectNameOrGuid, state: null)
			                      .ConfigureAwait(false);
		}

		#endregion

		#region CloseProject

		public void CloseProject(int sessionId, int projectId)
		{
			// Closes the project on the service side for the given session. Nothing is returned.
			_fcServiceProxy.CloseProject(sessionId, projectId);
		}

		public async Task CloseProjectAsync(int sessionId, int projectId)
		{
			await Task.Factory
			          .FromAsync(_fcServiceProxy.BeginCloseProject, _fcServiceProxy.EndCloseProject, sessionId, projectId, state: null)
			          .ConfigureAwait(false);
		}

		#endregion

		#region GetProjects

		public ProjectInformation[] GetProjectsForStationType(int userId, int workstationType)
		{
			// Each Project returned by the service is converted to ProjectInformation, and null
			// entries are kept.
			var returnValue = _fcServiceProxy.GetProjectsForStationType(userId, workstationType);
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public ProjectInformation[] GetProjects()
		{
			// Takes no filter arguments and maps the whole list the service returns.
			var returnValue = _fcServiceProxy.GetProjects();
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<ProjectInformation[]> GetProjectsForStationTypeAsync(int userId, int workstationType)
		{
			// The raw type is Api.Project[]; the business type ProjectInformation exists only
			// after conversion in the continuation.
			return await Task<Api.Project[]>.Factory
			                                       .FromAsync(_fcServiceProxy.BeginGetProjectsForStationType, _fcServiceProxy.EndGetProjectsForStationType,
				                                       userId, workstationType, state: null)
			                                       .ContinueWith(projects =>
			                                        {
				                                        var returnValue = projects.Result;
				                                        if (returnValue == null)
				                                        {
					                                        return null;
				                                        }

				                                        return returnValue.Select(x =>
				                                                          {
					                                                          if (x == null)
					                                                          {
						                                                          return null;
					                                                          }

					                                                          return WebServiceApiConverter.ToServiceModel(x);
				                                                          })
				                                                          .ToArray();
			                                        }).ConfigureAwait(false);
		}

		public ProjectInformation[] GetProjectsForUser(int userId, int roleType)
		{
			// Filters by user and role type on the service side, then converts each entry.
			var returnValue = _fcServiceProxy.GetProjectsForUser(userId, roleType);
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<ProjectInformation[]> GetProjectsForUserAsync(int userId, int roleType)
		{
			// Same shape as GetProjectsForStationTypeAsync, differing only in the remote operation
			// and its arguments.
			return await Task<Api.Project[]>.Factory
			                                       .FromAsync(_fcServiceProxy.BeginGetProjectsForUser, _fcServiceProxy.EndGetProjectsForUser,
				                                       userId, roleType, state: null)
			                                       .ContinueWith(events =>
			                                        {
				                                        var result = events.Result;
				                                        if (result == null)
				                                        {
					                                        return null;
				                                        }

				                                        return result.Select(x =>
				                                                     {
					                                                     if (x == null)
					                                                     {
						                                                     return null;
					                                                     }

					                                                     return WebServiceApiConverter.ToServiceModel(x);
				                                                     })
				                                                     .ToArray();
			                                        }).ConfigureAwait(false);
		}

		#endregion

		#region GetTasks

		public ServiceTask[] GetAvailableTasks(int sessionId, int projectId, int processingStage, bool onlyPrivateBatches)
		{
			// Service Task items are converted to the business ServiceTask alias, which is
			// distinct from System.Threading.Tasks.Task.
			var returnValue = _fcServiceProxy.GetAvailableTasks(sessionId, projectId, processingStage, onlyPrivateBatches);
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<ServiceTask[]> GetAvailableTasksAsync(int sessionId, int projectId, int processingStage, bool onlyPrivateBatches)
		{
			// Four arguments push this past FromAsync, so the conversion runs inside the callback,
			// before SetResult.
			var tcs = new TaskCompletionSource<ServiceTask[]>();
			_fcServiceProxy.BeginGetAvailableTasks(sessionId, projectId, processingStage, onlyPrivateBatches, iar =>
			{
				try
				{
					var returnValue = _fcServiceProxy.EndGetAvailableTasks(iar);
					// A null array sets a null result, and null elements stay null, as in the sync
					// method.
					tcs.SetResult(returnValue != null ? returnValue.Select(x =>
					{
						if (x == null)
						{
							return null;
						}

						return WebServiceApiConverter.ToServiceModel(x);
					}).ToArray() : null);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return await tcs.Task.ConfigureAwait(false);
		}

		/// <summary>
		/// Takes filterRegParams already in the web-service type, so unlike GetFilteredBatches no
		/// conversion happens on the way in.
		/// </summary>
		public async Task<ServiceTask[]> GetAvailableTasksByStageIdAsync(int sessionId, int projectId, int[] processingStages, bool onlyPrivateBatches, Api.RegistrationProperty[] filterRegParams)
		{
			var tcs = new TaskCompletionSource<ServiceTask[]>();
			// The Ex operation receives filterRegParams before onlyPrivateBatches, which is a
			// different order from this method's parameters.
			_fcServiceProxy.BeginGetAvailableTasksByStageIdEx(sessionId, projectId, processingStages, filterRegParams, onlyPrivateBatches, iar =>
			{
				try
				{
					var returnValue = _fcServiceProxy.EndGetAvailableTasksByStageIdEx(iar);
					tcs.SetResult(returnValue != null ? returnValue.Select(x =>
					{
						if (x == null)
						{
							return null;
						}

						return WebServiceApiConverter.ToServiceModel(x);
					}).ToArray() : null);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return await tcs.Task.ConfigureAwait(false);
		}

		public ServiceTask[] GetPostponedTasks(int sessionId, int projectId, int processingStage)
		{
			// Postponed tasks get the same null and element mapping as available tasks.
			var returnValue = _fcServiceProxy.GetPostponedTasks(sessionId, projectId, processingStage);
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<ServiceTask[]> GetPostponedTasksAsync(int sessionId, int projectId, int processingStage)
		{
			// Three typed arguments fit FromAsync. Conversion happens in ContinueWith, with
			// AggregateException wrapping on faults.
			return await Task<Api.Task[]>.Factory
			                         .FromAsync(_fcServiceProxy.BeginGetPostponedTasks, _fcServiceProxy.EndGetPostponedTasks, sessionId, projectId,
				                         processingStage, state: null)
			                         .ContinueWith(events =>
			                          {
				                          var result = events.Result;
				                          if (result == null)
				                          {
					                          return null;
				                          }

				                          return result.Select(x =>
				                                       {
					                                       if (x == null)
					                                       {
						                                       return null;
					                                       }

					                                       return WebServiceApiConverter.ToServiceModel(x);
				                                       })
				                                       .ToArray();
			                          }).ConfigureAwait(false);
		}

		public int GetCurrentTask(int sessionId)
		{
			// Returns the service's integer for the session's current task without interpreting
			// it.
			return _fcServiceProxy.GetCurrentTask(sessionId);
		}

		public async Task<int> GetCurrentTaskAsync(int sessionId)
		{
			return await Task<int>.Factory
			                      .FromAsync(_fcServiceProxy.BeginGetCurrentTask, _fcServiceProxy.EndGetCurrentTask, sessionId, state: null)
			                      .ConfigureAwait(false);
		}

		public int GetTask(int sessionId, int projectId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches)
		{
			// Five arguments go through unchanged. The integer result is not checked for a "no
			// task" value.
			return _fcServiceProxy.GetTask(sessionId, projectId, stageType, onlyPreprocessedTasks, onlyPrivateBatches);
		}

		public async Task<int> GetTaskAsync(int sessionId, int projectId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches)
		{
			// Five arguments exceed FromAsync's limit, so a TaskCompletionSource<int> carries the
			// result.
			var tcs = new TaskCompletionSource<int>();
			_fcServiceProxy.BeginGetTask(sessionId, projectId, stageType, onlyPreprocessedTasks, onlyPrivateBatches, iar =>
			{
				try
				{
					var returnValue = _fcServiceProxy.EndGetTask(iar);
					tcs.SetResult(returnValue);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return await tcs.Task
			                .ConfigureAwait(false);
		}

		public int GetTaskByStageId(int sessionId, int projectId, int[] stageIds, bool onlyPreprocessedTasks, bool onlyPrivateBatches)
		{
			// Like GetTask, but selects by an array of stage ids instead of a single stage type.
			return _fcServiceProxy.GetTaskByStageId(sessionId, projectId, stageIds, onlyPreprocessedTasks, onlyPrivateBatches);
		}

		public async Task<int> GetTaskByStageIdAsync(int sessionId, int projectId, int[] stageIds, bool onlyPreprocessedTasks, bool onlyPrivateBatches)
		{
			// Same manual bridge as GetTaskAsync, passing the stage id array through unchanged.
			var tcs = new TaskCompletionSource<int>();
			_fcServiceProxy.BeginGetTaskByStageId(sessionId, projectId, stageIds, onlyPreprocessedTasks, onlyPrivateBatches, iar =>
			{
				try
				{
					var returnValue = _fcServiceProxy.EndGetTaskByStageId(iar);
					tcs.SetResult(returnValue);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return await tcs.Task
			                .ConfigureAwait(false);
		}
		#endregion

		#region GetTaskInfo

		public ServiceTask GetTaskInfo(int taskId)
		{
			// A null task info gives null; otherwise it is converted to ServiceTask.
			var item = _fcServiceProxy.GetTaskInfo(taskId);
			if (item == null)
			{
				return null;
			}

			return WebServiceApiConverter.ToServiceModel(item);
		}

		public async Task<ServiceTask> GetTaskInfoAsync(int taskId)
		{
			// The continuation converts a non-null result and returns null otherwise.
			return await Task<Api.Task>.Factory
			                       .FromAsync(_fcServiceProxy.BeginGetTaskInfo, _fcServiceProxy.EndGetTaskInfo, taskId, state: null)
			                       .ContinueWith(task =>
			                        {
				                        var result = task.Result;
				                        if (result == null)
				                        {
					                        return null;
				                        }

				                        return WebServiceApiConverter.ToServiceModel(result);
			                        }).ConfigureAwait(false);
		}

		#endregion

		#region GetTaskDocuments

		public Document[] GetTaskDocuments(int taskId)
		{
			// Each document of the task is converted, and null entries are kept in place.
			var returnValue = _fcServiceProxy.GetTaskDocuments(taskId);
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<Document[]> GetTaskDocumentsAsync(int taskId)
		{
			// A single-argument FromAsync call, followed by the same per-element conversion as
			// GetDocumentsAsync.
			return await Task<Api.Document[]>.Factory
			                             .FromAsync(_fcServiceProxy.BeginGetTaskDocuments, _fcServiceProxy.EndGetTaskDocuments, taskId, state: null)
			                             .ContinueWith(task =>
			                              {
				                              var result = task.Result;
				                              if (result == null)
				                              {
					                              return null;
				                              }

				                              return result.Select(x =>
				                                           {
					                                           if (x == null)
					                                           {
						                                           return null;
					                                           }

					                                           return WebServiceApiConverter.ToServiceModel(x);
				                                           })
				                                           .ToArray();
			                              }).ConfigureAwait(false);
		}

		#endregion

		#region CreateTask

		public int CreateTask(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId, int[] docIds, bool setAsCurrentTask)
		{
			// All eight arguments are passed through in order. The integer result comes straight
			// from the service.
			return _fcServiceProxy.CreateTask(sessionId, batchId, stageExternalId, priority, comment, userId, docIds, setAsCurrentTask);
		}

		public async Task<int> CreateTaskAsync(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId, int[] docIds, bool setAsCurrentTask)
		{
			// Eight arguments require the manual Begin/End bridge.
			var tcs = new TaskCompletionSource<int>();
			_fcServiceProxy.BeginCreateTask(sessionId, batchId, stageExternalId, priority, comment, userId, docIds, setAsCurrentTask, iar =>
			{
				try
				{
					var returnValue = _fcServiceProxy.EndCreateTask(iar);
					tcs.SetResult(returnValue);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return await tcs.Task
			                .ConfigureAwait(false);
		}

		public bool OpenTask(int sessionId, int taskId)
		{
			// Calls the plain OpenTask operation. The async variant below uses a different remote
			// operation.
			return _fcServiceProxy.OpenTask(sessionId, taskId);
		}

		public async Task<bool> OpenTaskAsync(int sessionId, int taskId)
		{
			// Goes through OpenTaskWithStageCheck rather than the OpenTask operation that the sync
			// method calls.
			return await Task<bool>.Factory
			                       .FromAsync(_fcServiceProxy.BeginOpenTaskWithStageCheck, _fcServiceProxy.EndOpenTaskWithStageCheck, sessionId, taskId,
				                       state: null).ConfigureAwait(false);
		}

		public void PostponeTask(int sessionId, int taskId, string comment)
		{
			// The comment text goes to the service with the task and session ids.
			_fcServiceProxy.PostponeTask(sessionId, taskId, comment);
		}

		public async Task PostponeTaskAsync(int sessionId, int taskId, string comment)
		{
			// Exactly three typed arguments, including the comment string, so FromAsync is enough.
			await Task.Factory
			          .FromAsync(_fcServiceProxy.BeginPostponeTask, _fcServiceProxy.EndPostponeTask, sessionId, taskId, comment, state: null)
			          .ConfigureAwait(false);
		}

		public void CloseTask(int sessionId, int taskId, int stageType)
		{
			// Passes the stage type with the close request. Nothing is returned.
			_fcServiceProxy.CloseTask(sessionId, taskId, stageType);
		}

		public async Task CloseTaskAsync(int sessionId, int taskId, int stageType)
		{
			await Task.Factory
			          .FromAsync(_fcServiceProxy.BeginCloseTask, _fcServiceProxy.EndCloseTask, sessionId, taskId, stageType, state: null)
			          .ConfigureAwait(false);
		}

		public void CancelTask(int sessionId, int taskId)
		{
			// Cancels the task for the session on the service side, with no result.
			_fcServiceProxy.CancelTask(sessionId, taskId);
		}

		public async Task CancelTaskAsync(int sessionId, int taskId)
		{
			// A two-argument FromAsync bridge with no result.
			await Task.Factory
			          .FromAsync(_fcServiceProxy.BeginCancelTask, _fcServiceProxy.EndCancelTask, sessionId, taskId, state: null)
			          .ConfigureAwait(false);
		}

		public async Task<bool> CancelTaskWithCheckAsync(int sessionId, int taskId)
		{
			// The non-generic Task.Factory still produces Task<bool>, because FromAsync infers the
			// result type from EndCancelTaskWithCheck.
			return await Task.Factory
			                 .FromAsync(_fcServiceProxy.BeginCancelTaskWithCheck, _fcServiceProxy.EndCancelTaskWithCheck, sessionId, taskId, state: null)
			                 .ConfigureAwait(false);
		}

		#endregion
		#region GetQueues

		public Queue[] GetAvailableQueues(int sessionId, int projectId)
		{
			// A null queue list gives null; null entries survive conversion.
			var returnValue = _fcServiceProxy.GetAvailableQueues(sessionId, projectId);
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<Queue[]> GetAvailableQueuesAsync(int sessionId, int projectId)
		{
			// Conversion runs in ContinueWith, with the same AggregateException behaviour as the
			// other list methods.
			return await Task<Api.Queue[]>.Factory
			                          .FromAsync(_fcServiceProxy.BeginGetAvailableQueues, _fcServiceProxy.EndGetAvailableQueues, sessionId, projectId,
				                          state: null).ContinueWith(task =>
			                           {
				                           var result = task.Result;
				                           if (result == null)
				                           {
					                           return null;
				                           }

				                           return result.Select(x =>
				                                        {
					                                        if (x == null)
					                                        {
						                                        return null;
					                                        }

					                                        return WebServiceApiConverter.ToServiceModel(x);
				                                        })
				                                        .ToArray();
			                           }).ConfigureAwait(false);
		}
		#endregion
		#region GetProcessingStages

		public ProcessingStage[] GetProcessingStages(int projectId, int batchTypeId, int stageType, string stageName)
		{
			// The stage name and numeric filters go to the service unchanged. Each returned stage
			// is converted.
			var returnValue = _fcServiceProxy.GetProcessingStages(projectId, batchTypeId, stageType, stageName);
			if (returnValue == null)
			{
				return null;
			}

			return returnValue.Select(x =>
			                  {
				                  if (x == null)
				                  {
					                  return null;
				                  }

				                  return WebServiceApiConverter.ToServiceModel(x);
			                  })
			                  .ToArray();
		}

		public async Task<ProcessingStage[]> GetProcessingStagesAsync(int projectId, int batchTypeId, int stageType, string stageName)
		{
			// Four arguments require the callback bridge, and conversion happens before the result
			// is set.
			var tcs = new TaskCompletionSource<ProcessingStage[]>();
			_fcServiceProxy.BeginGetProcessingStages(projectId, batchTypeId, stageType, stageName, (iar) =>
			{
				try
				{
					var returnValue = _fcServiceProxy.EndGetProcessingStages(iar);
					tcs.SetResult(returnValue != null ? returnValue.Select(x =>
					{
						if (x == null)
						{
							return null;
						}

						return WebServiceApiConverter.ToServiceModel(x);
					}).ToArray() : null);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState:null);
			return await tcs.Task.ConfigureAwait(false);
		}

		#endregion

		#region CreateRequest

		public int CreateRequest(ServerRequest request)
		{
			// A null request is forwarded as null. Only a non-null request is converted before
			// sending.
			return _fcServiceProxy.CreateRequest(request != null ? WebServiceApiConverter.ToWebServiceItem(request) : null);
		}

		public async Task<int> CreateRequestAsync(ServerRequest request)
		{
			// The request is converted on the caller's thread while the FromAsync arguments are
			// built.
			return (await Task<int>.Factory
			                .FromAsync(_fcServiceProxy.BeginCreateRequest, _fcServiceProxy.EndCreateRequest,
				                request != null ? WebServiceApiConverter.ToWebServiceItem(request) : null, state: null).ConfigureAwait(false));
		}

		#endregion

		#region CreateSubtask

		public async Task<int> CreateSubtaskAsync(SubtaskInfo subtask)
		{
			var tcs = new TaskCompletionSource<int>();
			// Reads subtask's fields before Begin, so subtask must not be null. Because this is an
			// async method, a null subtask faults the returned task rather than throwing
			// synchronously.
			_fcServiceProxy.BeginCreateSubtask(subtask.SessionId, subtask.BatchId, subtask.StageExternalId, subtask.Priority, subtask.Comment, subtask.UserId, subtask.DocIds, iar =>
			{
				try
				{
					// The integer from EndCreateSubtask is handed to the awaiter unchanged.
					var returnValue = _fcServiceProxy.EndCreateSubtask(iar);
					tcs.SetResult(returnValue);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return await tcs.Task
			                .ConfigureAwait(false);
		}

		public int CreateSubtask(SubtaskInfo subtask)
		{
			// Unpacks the same seven fields as the async version. A null subtask throws here
			// directly.
			return _fcServiceProxy.CreateSubtask(subtask.SessionId, subtask.BatchId, subtask.StageExternalId, subtask.Priority, subtask.Comment, subtask.UserId, subtask.DocIds);
		}

		#endregion

		#region ProcessSubtask

		public void ProcessSubtask(int sessionId, int taskId)
		{
			// Calls the SendSubtaskToProcessing operation with the session id first and the task
			// id second.
			_fcServiceProxy.SendSubtaskToProcessing(sessionId, taskId);
		}

		public async Task ProcessSubtaskAsync(int sessionId, int taskId)
		{
			// A two-argument FromAsync bridge with no result value.
			await Task.Factory
			          .FromAsync(_fcServiceProxy.BeginSendSubtaskToProcessing, _fcServiceProxy.EndSendSubtaskToProcessing, sessionId, taskId,
				          state: null).ConfigureAwait(false);
		}

		#endregion

		#region Request

		public int GetRequestStatus(int requestId)
		{
			// Returns the service's status integer without mapping it.
			return _fcServiceProxy.GetRequestStatus(requestId);
		}

		public async Task<int> GetRequestStatusAsync(int requestId)
		{
			return (await Task<int>.Factory
			                 .FromAsync(_fcServiceProxy.BeginGetRequestStatus, _fcServiceProxy.EndGetRequestStatus, requestId, state: null)
			                 .ConfigureAwait(false));
		}

		public void DeleteRequest(int requestId, int sessionId)
		{
			// The request id is passed first and the session id second, matching this method's
			// parameter order.
			_fcServiceProxy.DeleteRequest(requestId, sessionId);
		}

		public async Task DeleteRequestAsync(int requestId, int sessionId)
		{
			// Keeps the same argument order as the sync call: requestId, then sessionId.
			await Task.Factory
			          .FromAsync(_fcServiceProxy.BeginDeleteRequest, _fcServiceProxy.EndDeleteRequest, requestId, sessionId, state: null)
			          .ConfigureAwait(false);
		}

		#endregion

		#region GetIds

		public int[] GetNewIds(int batchId, int newIdsCount)
		{
			// The service returns the first id of the reserved range and gives the last id through
			// the out parameter. The range is inclusive at both ends.
			int startBatchId          = _fcServiceProxy.GetBatchIdsRange(batchId, newIdsCount, out int endBatchId);
			// The array is sized from the requested count, not from the returned range. If the
			// range holds fewer ids, the remaining slots stay 0.
			int[] nextAttachmentIdsArr = new int[newIdsCount];
			int idIndex               = 0;
			// Fills the array with consecutive ids. For example, start 100 and end 102 with
			// newIdsCount 3 gives [100, 101, 102].
			while(startBatchId <= endBatchId)
			{
				nextAttachmentIdsArr[idIndex] = startBatchId;
				startBatchId++;
				idIndex++;
			}

			return nextAttachmentIdsArr;
		}

		public async Task<int[]> GetNewIdsAsync(int batchId, int newIdsCount)
		{
			var tcs = new TaskCompletionSource<int[]>();
			// The out parameter on EndGetBatchIdsRange forces the manual bridge. The array is
			// built inside the callback.
			_fcServiceProxy.BeginGetBatchIdsRange(batchId, newIdsCount, iar =>
			{
				try
				{
					int startBatchId          = _fcServiceProxy.EndGetBatchIdsRange(iar, out int endBatchId);
					// Sized by newIdsCount, which the lambda captures from the method arguments.
					int[] nextAttachmentIdsArr = new int[newIdsCount];
					int idIndex               = 0;
					// Same inclusive fill as GetNewIds, so the start 100 and end 102 range gives
					// [100, 101, 102].
					while (startBatchId <= endBatchId)
					{
						nextAttachmentIdsArr[idIndex] = startBatchId;
						startBatchId++;
						idIndex++;
					}
					tcs.SetResult(nextAttachmentIdsArr);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return await tcs.Task
			                .ConfigureAwait(false);
		}
		#endregion

		#region AddNewDocument

		public async Task<int> AddNewDocumentAsync(int sessionId, Document document, int? prevDocId)
		{
			var tcs = new TaskCompletionSource<int>();
			// A null prevDocId is sent as -1. The third and fourth arguments are always null and
			// false, so callers cannot set them. The document is converted with no null check.
			_fcServiceProxy.BeginAddNewDocument(sessionId, WebServiceApiConverter.ToWebServiceItem(document), null, false, prevDocId ?? -1, iar =>
			{
				try
				{
					// The integer returned by the service is the task's result.
					var returnValue = _fcServiceProxy.EndAddNewDocument(iar);
					tcs.SetResult(returnValue);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState: null);
			return await tcs.Task
			                .ConfigureAwait(false);
		}

		#endregion

		#region GetServerVersion

		public async Task<string> GetServerVersionAsync()
		{
			// The zero-argument FromAsync overload returns the server's version string unchanged.
			return await Task<string>.Factory.FromAsync(_fcServiceProxy.BeginGetServerVersion, _fcServiceProxy.EndGetServerVersion, state: null).ConfigureAwait(false);
		}

		#endregion

		#region GetIsTaskModified

		public async Task<bool> GetIsTaskModifiedAsync(int taskId)
		{
			// Asks the service whether the given task is modified and returns its boolean.
			return await Task<bool>.Factory
			                       .FromAsync(_fcServiceProxy.BeginIsTaskModified, _fcServiceProxy.EndIsTaskModified, taskId, state: null)
			                       .ConfigureAwait(false);
		}

		#endregion

		#region Eula

		public bool IsEulaAccepted()
		{
			// The service decides acceptance for the identity carried by the wrapped proxy; no
			// arguments are sent.
			return _fcServiceProxy.IsEulaAccepted();
		}

		public void AcceptEula()
		{
			// Records acceptance on the service side. Nothing is returned.
			_fcServiceProxy.AcceptEula();
		}

		public async Task<bool> IsEulaAcceptedAsync()
		{
			// A zero-argument FromAsync bridge returning the same boolean as IsEulaAccepted.
			return await Task<bool>.Factory
			                       .FromAsync(_fcServiceProxy.BeginIsEulaAccepted, _fcServiceProxy.EndIsEulaAccepted, state: null)
			                       .ConfigureAwait(false);
		}

		public async Task AcceptEulaAsync()
		{
			// Returns a plain Task, so completion means the service call ended without an
			// exception.
			await Task.Factory
			          .FromAsync(_fcServiceProxy.BeginAcceptEula, _fcServiceProxy.EndAcceptEula, state: null)
			          .ConfigureAwait(false);
		}

		#endregion

		public async Task<Maybe<int>> GetTaskIdForBatch(int sessionId, int batchId, int projectId, ProcessingStageType stageType, bool onlyPreprocessedTasks, 
			bool onlyPrivateBatches)
		{
			var tcs = new TaskCompletionSource<int>();
			// The Begin call takes projectId before batchId, while this method's parameters list
			// batchId first. The stage type enum is cast to its integer value.
			_fcServiceProxy.BeginGetTaskFromBatch(sessionId, projectId, batchId, (int)stageType, onlyPreprocessedTasks, onlyPrivateBatches, iar =>
			{
				try
				{
					// The raw integer returned by the service is kept and interpreted only after
					// the await below.
					var result = _fcServiceProxy.EndGetTaskFromBatch(iar);
					tcs.SetResult(result);
				}
				catch (Exception ex)
				{
					tcs.SetException(ex);
				}
			}, asyncState:null);
			var taskId = await tcs.Task.ConfigureAwait(false);
			// Any non-positive id becomes Maybe.None. For example, 0 or -1 gives None and 42 gives
			// a Maybe holding 42, which the int converts to implicitly.
			return taskId <= 0 ? Maybe<int>.None : taskId;
		}
	}
}
