namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    /// <summary>
    /// A sub-form: a collapsible group holding the nodes of its grid panel.
    /// </summary>
    public class TorlatixGroupNode : TorlatixBasicNode
    {
        public TorlatixGroupNode() : base(NodeTypes.TorlatixGroup)
        {
        }

        public BaseNode[] InnerNodes { get; set; }

        public CollapseMode CollapseMode { get; set; }

        public bool ShowBorder { get; set; }

        public bool UseAutoTab { get; set; }

        public bool ShowAddInstancePrompt { get; set; }
    }
}
