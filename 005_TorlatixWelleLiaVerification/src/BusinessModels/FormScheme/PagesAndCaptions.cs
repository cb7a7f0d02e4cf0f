/*
 * Holds the top-level form elements, multi-item panels and subforms, each as flat repeated
 * elements under an integer id.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable()]
    public class PagesAndCaptions
    {
        [XmlAttribute("id", DataType = "int")]
        public int Id { get; set; }
        

        [XmlElement("MultiItemPanel")]
        public MultiItemPanel[] MultiItemPanel { get; set; }

        [XmlElement("SubForm")]
        public SubForm[] SubForm { get; set; }

        /// <summary>
        /// Builds a new array on each read, with multi-item panels first and then subforms,
        /// skipping a null list. With both lists null the array is empty. Union drops repeats of
        /// the same object reference.
        /// </summary>
        public FormElement[] ExistedElements
        {
            get
            {
                var result = Enumerable.Empty<FormElement>();

                if (MultiItemPanel != null)
                {
                    result = result.Union(MultiItemPanel);
                }
                if (SubForm != null)
                {
                    result = result.Union(SubForm);
                }

                return result.ToArray();
            }
        }
    }
}
