/*
 * Two-way mapper between the business-layer and view-model OperatorInfo. It copies user name, user
 * id, role id, session id, task id, workstation and date-time into a new object and maps null to
 * null.
 */
using Torlatix.WelleLia.Verification.Models.Document;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters
{
    public class OperatorInfoConverter :
        IConverter<BusinessModels.DocumentDataScheme.OperatorInfo, OperatorInfo>,
        IConverter<OperatorInfo, BusinessModels.DocumentDataScheme.OperatorInfo>
    {
        public OperatorInfo Convert(BusinessModels.DocumentDataScheme.OperatorInfo info)
        {
            if (info == null)
            {
                return null;
            }

            // Both initializers must list the same seven properties; any one left out here is
            // silently lost in this direction only.
            return new OperatorInfo
            {
                UserName = info.UserName, UserId = info.UserId, RoleId = info.RoleId, SessionId = info.SessionId,
                TaskId = info.TaskId, Workstation = info.Workstation, DateTime = info.DateTime
            };
        }

        public BusinessModels.DocumentDataScheme.OperatorInfo Convert(OperatorInfo info)
        {
            if (info == null)
            {
                return null;
            }

            return new BusinessModels.DocumentDataScheme.OperatorInfo
            {
                UserName = info.UserName, UserId = info.UserId, RoleId = info.RoleId, SessionId = info.SessionId,
                TaskId = info.TaskId, Workstation = info.Workstation, DateTime = info.DateTime
            };
        }
    }
}
