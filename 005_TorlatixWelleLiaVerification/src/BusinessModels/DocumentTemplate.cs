using System;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
	/// <summary>
	/// A template with its version and the sections it owns.
	/// </summary>
	public class DocumentTemplate : TemplateInfo
	{
		public int Version { get; set; }
		/// <summary>
		/// Разделы документа, относящиеся к шаблону (не включая вложения)
		/// </summary>
		public TemplateInfo[] Sections { get; set; }		public bool IsDisabled { get; set; }
	}
}
