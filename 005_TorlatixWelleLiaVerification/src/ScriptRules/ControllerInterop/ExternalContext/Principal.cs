/*
 * Presents a User to script rules over COM as an IPrincipal, reading Name and Id from the wrapped
 * user on each access.
 */
using System.Runtime.InteropServices;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
// ReSharper disable InconsistentNaming

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
    [Guid(ComGuids.Principal)]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IPrincipal))]
    [ProgId(ComGuids.PrincipalProgId)]
    public class Principal : IPrincipal
    {
	    public Principal(User user)
        {
            _user = user;
        }

        #region Private Fields

        private readonly User _user;

        #endregion Private Fields

        #region IPrincipal

        /// <summary>
        /// The value is read live from the user, so changes to that object show through.
        /// </summary>
        public string Name => _user.Name;

	    public int Id => _user.Id;

	    public TPrincipalType Type { get; }

	    #endregion IPrincipal
    }
}
