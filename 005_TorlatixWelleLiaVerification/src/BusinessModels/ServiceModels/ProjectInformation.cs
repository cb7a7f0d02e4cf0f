/*
 * Plain holder for a project's numeric ID, GUID, name and test flag, compared by reference.
 */
using System;

namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    public sealed class ProjectInformation
    {
        public Int32 Id { get; set; }
        public Guid UniqueId { get; set; }
        public String Name { get; set; }
        public Boolean IsTestProject { get; set; }
    }
}
