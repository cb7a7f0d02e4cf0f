using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	/// <summary>
	/// Records who did an action, on which computer and when. Document keeps one instance per
	/// processing stage.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "urn:docData")]
	public class ActionInfo
	{
		[XmlAttribute]
		public string UserName { get; set; }

		[XmlAttribute]
    public string FullUserName { get; set; }

    [XmlAttribute]
		public string ComputerName { get; set; }

		[XmlAttribute]
		public DateTime Time { get; set; }
	}
}
