/*
 * Abstract base of the client-drawn controls. Each subclass fixes its NodeType through the
 * constructor. Two nodes are equal when they have the same runtime type, the same NodeType and
 * equal GeneralReactProps.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    /// <summary>
    /// A form control the client draws itself; NodeType tells which.
    /// </summary>
    public abstract class TorlatixBasicNode : BaseNode, IEquatable<TorlatixBasicNode>
    {
        protected TorlatixBasicNode(NodeTypes nodeType)
        {
            NodeType = nodeType;
        }

        /// <summary>
        /// This property is get-only and is set only by the constructor, so a node's kind never
        /// changes after creation.
        /// </summary>
        public NodeTypes NodeType { get; }

        public GeneralReactProps GeneralReactProps { get; set; }

        public bool Equals(TorlatixBasicNode other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The two-argument Equals here is the static object.Equals. Two null GeneralReactProps
            // count as equal; otherwise GeneralReactProps' own Equals decides.
            return NodeType == other.NodeType && Equals(GeneralReactProps, other.GeneralReactProps);
        }

        public override bool Equals(object obj)
        {
            return obj != null && obj.GetType() == GetType() && Equals((TorlatixBasicNode) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((int) NodeType * 397) ^ (GeneralReactProps != null ? GeneralReactProps.GetHashCode() : 0);
            }
        }
    }
}
