/*
 * Bit flags for role permissions; combine them with bitwise OR and test them with a mask or
 * HasFlag.
 */
using System;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
    [Flags]
    public enum RolePermissions
    {
        None = 0x00000000,

        IsHidden = 0x00000001,
        IsDisabled = 0x00000002,

        AccessToOwnBatchesOnly = 0x00000010,

        /// <summary>
        /// For example, BatchCreation | BatchModification is 0x600, and AND-ing that with
        /// BatchCreation gives a non-zero result.
        /// </summary>
        BatchListBrowsing = 0x00000100,
        BatchCreation = 0x00000200,
        BatchModification = 0x00000400,

        DocumentLayoutModification = 0x00000800,
        DocumentDataModification = 0x00001000,

        TaskCreation = 0x00010000,
        TaskPostponement = 0x00020000,

        TaskQueueBrowsing = 0x00040000,
        TaskOwnershipChange = 0x00080000,

        RoutingIgnoring = 0x00100000,
        PriorityChange = 0x00200000,
    }
}
