/*
 * Two-way mapper between the business-layer and view-model ActionInfo. Each direction copies user
 * name, full user name, computer name and time into a new object and maps null to null, so a round
 * trip gives an equal but separate instance.
 */
using Torlatix.WelleLia.Verification.Models.Document;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters
{
    public class ActionInfoConverter :
        IConverter<BusinessModels.DocumentDataScheme.ActionInfo, ActionInfo>,
        IConverter<ActionInfo, BusinessModels.DocumentDataScheme.ActionInfo>
    {
        public ActionInfo Convert(BusinessModels.DocumentDataScheme.ActionInfo info)
        {
            if (info == null)
            {
                return null;
            }

            // A property added to either class must be listed in both initializers, or it is
            // silently dropped in that direction.
            return new ActionInfo
            {
                UserName = info.UserName,
                FullUserName = info.FullUserName,
                ComputerName = info.ComputerName,
                Time = info.Time
            };
        }

        public BusinessModels.DocumentDataScheme.ActionInfo Convert(ActionInfo info)
        {
            if (info == null)
            {
                return null;
            }

            return new BusinessModels.DocumentDataScheme.ActionInfo
            {
                UserName = info.UserName,
                FullUserName = info.FullUserName,
                ComputerName = info.ComputerName,
                Time = info.Time
            };
        }
    }
}
