/*
 * Extends the shared IAuthInfoStorage with read-write verification state kept per user: the
 * new-session flag and request session id, license data, last activity time, and the current
 * project, role and task.
 */
using System;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
    public interface IVerificationAuthInfoStorage : IAuthInfoStorage
    {
        bool IsNewSession { get; set; }
        int CurrentRequestSessionId { get; set; }
        ILicenseInfo LicenseInfo { get; set; }
        DateTime LastUserActivity { get; set; }
        ProjectInformation CurrentProject { get; set; }
        Role CurrentRole { get; set; }
        ServiceModels.Task CurrentTask { get; set; }
    }
}
