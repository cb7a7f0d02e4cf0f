/*
 * A form node for a picture, typed TorlatixPicture, adding only the ShowAddInstancePrompt flag.
 */
namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    public class TorlatixPictureNode : TorlatixBasicNode
    {
        public TorlatixPictureNode() : base(NodeTypes.TorlatixPicture)
        {
        }

        public bool ShowAddInstancePrompt { get; set; }
    }
}
