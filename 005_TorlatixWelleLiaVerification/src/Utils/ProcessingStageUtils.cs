using Torlatix.WelleLia.Verification.BusinessModels;

namespace Torlatix.WelleLia.Verification.Utils
{
    public static class ProcessingStageUtils
    {
        /// <summary>
        /// The name of a stage type code, e.g. 500 gives "Verification"; an unknown code is
        /// returned as its number.
        /// </summary>
        public static string GetStageName(int stageType)
        {
            return ((ProcessingStageType)stageType).ToString();
        }
    }
}
