/*
 * Models a table node in a custom-form tree, built with the TorlatixTable node type. Equality adds
 * column order, hideable columns, collapse mode and the add-instance prompt flag to the base
 * comparison. Arrays are compared by content, so both Equals and GetHashCode look at their
 * elements.
 */
using System;
using System.Linq;

namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    public class TorlatixTableNode : TorlatixBasicNode, IEquatable<TorlatixTableNode>
    {
        public TorlatixTableNode() : base(NodeTypes.TorlatixTable)
        {
        }

        public int[] ColumnsOrder { get; set; }

        public int[] HideableColumns { get; set; }

        public CollapseMode CollapseMode { get; set; }

        public bool ShowAddInstancePrompt { get; set; }

        public bool Equals(TorlatixTableNode other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Both arrays being the same reference, or both null, counts as equal, and exactly one
            // null does not. Otherwise the elements must match in order, so {1,2} and {2,1}
            // differ.
            return base.Equals(other) &&
                   (ColumnsOrder == other.ColumnsOrder ||
                    (ColumnsOrder != null && other.ColumnsOrder != null && ColumnsOrder.SequenceEqual(other.ColumnsOrder))) &&
                   (HideableColumns == other.HideableColumns ||
                    (HideableColumns != null && other.HideableColumns != null && HideableColumns.SequenceEqual(other.HideableColumns))) &&
                   CollapseMode == other.CollapseMode &&
                   ShowAddInstancePrompt == other.ShowAddInstancePrompt;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact type check keeps equality symmetric across subclasses.
            return obj.GetType() == GetType() && Equals((TorlatixTableNode) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                // The array contributes a hash of its elements, in order.
                hashCode = (hashCode * 397) ^ (ColumnsOrder != null ? ColumnsOrder.Aggregate(0, (h, v) => unchecked(h * 31 + v)) : 0);
                // For {1,2} the fold gives (0*31+1)*31+2 = 33. An empty array gives 0, the same as
                // null, which Equals still distinguishes.
                hashCode = (hashCode * 397) ^ (HideableColumns != null ? HideableColumns.Aggregate(0, (h, v) => unchecked(h * 31 + v)) : 0);
                // The enum contributes its underlying integer value.
                hashCode = (hashCode * 397) ^ (int) CollapseMode;
                hashCode = (hashCode * 397) ^ ShowAddInstancePrompt.GetHashCode();
                return hashCode;
            }
        }
    }
}
