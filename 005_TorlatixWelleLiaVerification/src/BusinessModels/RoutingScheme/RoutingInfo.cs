namespace Torlatix.WelleLia.Verification.BusinessModels.RoutingScheme
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Where the documents of a task go when the task closes: one RouteToStage per target stage.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "urn:route")]
	[XmlRoot("RoutingInfo", Namespace = "urn:route", IsNullable = false)]
	public class RoutingInfo
	{
		[XmlElement("RouteToStage")]
		public RouteToStage[] RouteToStage { get; set; }
	}

	/// <summary>
	/// The documents sent to one stage, and the task formed there when FormTask is set.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "urn:route")]
	public class RouteToStage
	{
		[XmlElement("Document")]
		public Document[] Document { get; set; }

		[XmlAttribute]
		public int StageId { get; set; }

		[XmlAttribute]
		public bool FormTask { get; set; }

		[XmlAttribute]
		public int TaskPrincipalId { get; set; }

		[XmlAttribute]
		public string TaskComment { get; set; }

		[XmlAttribute]
		public int TaskPriority { get; set; }
	}

	/// <summary>
	/// A routed document and the template it is to be matched with; no Page elements leaves its
	/// pages as they are.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "urn:route")]
	public class Document
	{
		[XmlElement("Page")]
		public Page[] Page { get; set; }

		[XmlAttribute]
		public int Id { get; set; }

		[XmlAttribute]
		public string DefinitionToMatch { get; set; }
	}

	/// <summary>
	/// A page and the template section, "template\section", it is to be matched with.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "urn:route")]
	public class Page
	{
		[XmlAttribute]
		public int Id { get; set; }

		[XmlAttribute]
		public string SectionToMatch { get; set; }
	}
}
