/*
 * Contract for writing and clearing the auth token, session info and user activity cookies, each
 * passed as a string.
 */
namespace Torlatix.WelleLia.WebCommonNew.Abstract.Services
{
    public interface ICookieService
    {
        void SetAuthToken(string authToken);
        void RemoveAuthToken();
        void SetSessionInfo(string sessionInfo);
        void RemoveSessionInfo();
        void SetUserActivity(string userActivity);
        void RemoveUserActivity();
    }
}
