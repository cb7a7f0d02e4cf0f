/*
 * Holds one internal constant, HomeUrl, visible only within this assembly.
 */
namespace Torlatix.WelleLia.Verification.Infrastructure {
    internal static class Navigation {
        internal const string HomeUrl = "";
    }
}
