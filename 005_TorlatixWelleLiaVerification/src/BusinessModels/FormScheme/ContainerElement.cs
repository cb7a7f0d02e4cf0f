/*
 * Models a slot that holds one child form element: XmlSerializer fills whichever property matches
 * the child element's name, and ExistedElement returns that child as a FormElement. GridPanelCell
 * and MultiItemSection derive from it, so cells and sections can hold any element kind, including
 * nested grid panels, which makes the form tree recursive.
 */
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    public class ContainerElement
    {
        [XmlElement("MultiItemPanel")]
        public MultiItemPanel MultiItemPanel { get; set; }

        [XmlElement("SubForm")]
        public SubForm SubForm { get; set; }

        [XmlElement("StaticText")]
        public StaticText StaticText { get; set; }

        [XmlElement("ComboBox")]
        public Combobox ComboBox { get; set; }

        [XmlElement("TextBox")]
        public Textbox TextBox { get; set; }

        [XmlElement("CheckBox")]
        public Checkbox CheckBox { get; set; }

        [XmlElement("Table")]
        public Table Table { get; set; }

        [XmlElement("Picture")]
        public Picture Picture { get; set; }

        [XmlElement("FieldPicture")]
        public FieldPicture FieldPicture { get; set; }

        [XmlElement("Button")]
        public Button Button { get; set; }

        /// <summary>
        /// The XML element name here is Panels, not GridPanel.
        /// </summary>
        [XmlElement("Panels")]
        public GridPanel Panel { get; set; }

        /// <summary>
        /// Returns the first non-null child in the fixed order below, so if the XML carries several
        /// kinds only the earliest one is returned. With none set it falls through to Panel, which
        /// is then null too. It is virtual, so a derived type may change the choice.
        /// </summary>
        public virtual FormElement ExistedElement {
            get
            {
                if (MultiItemPanel != null)
                {
                    return MultiItemPanel;
                }
                if (SubForm != null)
                {
                    return SubForm;
                }
                if (StaticText != null)
                {
                    return StaticText;
                }
                if (ComboBox != null)
                {
                    return ComboBox;
                }
                if (TextBox != null)
                {
                    return TextBox;
                }
                if (CheckBox != null)
                {
                    return CheckBox;
                }
                if (Table != null)
                {
                    return Table;
                }
                if (Picture != null)
                {
                    return Picture;
                }
                if (FieldPicture != null)
                {
                    return FieldPicture;
                }
                if (Button != null)
                {
                    return Button;
                }
                return Panel;
            }
        }
    }
}
