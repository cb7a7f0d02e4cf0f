/*
 * Holds an AppDomain and a ScriptsLoader; disposing disposes the loader first, then unloads the
 * domain if one is set.
 */
using System;

namespace Torlatix.WelleLia.Verification.ScriptRules
{
    public class ScriptDomain : IDisposable
    {


        public AppDomain Domain { get; set; }
        public ScriptsLoader Loader { get; set; }
 

        public void Dispose()
        {
            Loader?.Dispose();
            if (Domain != null)
                AppDomain.Unload(Domain);
        }


    }
}
