// Stand-in for the application server's auth service: GetUser answers for the user that the
// request names, from the users of the Store (null for an unknown name).
using Torlatix.WelleLia.Verification.AuthService;

namespace AppServer
{
    public sealed class AuthServiceImpl
    {
        public User GetUser(string userName)
        {
            var user = Store.FindUser(userName ?? "");
            return user == null ? null : new User { Id = user.Id, Name = user.Name, FullName = user.FullName, Email = user.Email, TenantId = user.TenantId };
        }
    }
}
