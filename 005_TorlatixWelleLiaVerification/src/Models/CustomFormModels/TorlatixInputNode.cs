/*
 * A form node for an input control, typed TorlatixInput, carrying its input kind and a prompt
 * flag.
 */
namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    public class TorlatixInputNode : TorlatixBasicNode
    {
        public TorlatixInputNode() : base(NodeTypes.TorlatixInput)
        {
        }

        public TorlatixInputType InputType { get; set; }

        public bool ShowAddInstancePrompt { get; set; }
    }
}
