/*
 * Models a button node in a custom-form tree, built with the TorlatixButton node type. Equality
 * extends the base comparison with Localization and LookupSettings.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    public class TorlatixButtonNode : TorlatixBasicNode, IEquatable<TorlatixButtonNode>
    {
        public TorlatixButtonNode() : base(NodeTypes.TorlatixButton)
        {
        }

        public LocalizationInfo Localization { get; set; }

        public LookupProps LookupSettings { get; set; }

        public bool Equals(TorlatixButtonNode other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The base class compares the inherited members first. The two new properties then use
            // the null-tolerant static Equals.
            return base.Equals(other) && Equals(Localization, other.Localization) &&
                   Equals(LookupSettings, other.LookupSettings);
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

            return obj.GetType() == GetType() && Equals((TorlatixButtonNode) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The base hash is folded with both properties using the same 397 multiply-XOR. A
                // null property adds 0.
                return ((base.GetHashCode() * 397) ^ (Localization != null ? Localization.GetHashCode() : 0)) * 397 ^
                       (LookupSettings != null ? LookupSettings.GetHashCode() : 0);
            }
        }
    }
}
