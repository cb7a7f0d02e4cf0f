/*
 * Per-session state for the signed-in user: user data, auth ticket, license info, last activity
 * time, and the current project, role and task. The class only holds these values and stores
 * nothing elsewhere.
 */
using System;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.BusinessLogic.UserSettings
{
  /// <summary>
  /// Класс, хранящий данные о текущей сессии.
  /// </summary>
  public class AuthInfoStorage : IVerificationAuthInfoStorage
  {
    #region IVerificationAuthInfoStorage Members
    /// <summary>
    /// Данные пользователя, вошедшего в систему.
    /// </summary>
    public IWelleLiaUser User { get; set; }

    private string _authTicket = string.Empty;

    /// <summary>
    /// Билет авторизации.
    /// </summary>
    public string AuthTicket
    {
      set
      {
        // Null or empty assignments are ignored, so the ticket keeps its previous value.
        // ClearAuthTicket is the only member that empties it.
        if (!string.IsNullOrEmpty(value))
        {
          _authTicket = value;
        }
      }
      get { return _authTicket; }
    }

    public bool IsNewSession { get; set; }
    public int CurrentRequestSessionId { get; set; }
    public ILicenseInfo LicenseInfo { get; set; }
    public DateTime LastUserActivity { get; set; }

    #endregion

    #region IVerificationAuthInfoStorage Members

    /// <summary>
    /// Текущий проект.
    /// </summary>
    public ProjectInformation CurrentProject { get; set; }

    public Role CurrentRole { get; set; }
    public Task CurrentTask { get; set; }

    public void ClearAuthTicket()
    {
      // Resets the ticket to string.Empty, a value the setter itself refuses to store.
      _authTicket = string.Empty;
    }

    #endregion
  }
}
