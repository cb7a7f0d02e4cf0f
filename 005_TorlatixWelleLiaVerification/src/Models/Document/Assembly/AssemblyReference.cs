/*
 * One assembly listed in the template's Assemblies.References, with its full name, its original
 * name and path, and its reference type.
 */
using System;
using AssemblyReferenceType = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.AssemblyReferenceType;

namespace Torlatix.WelleLia.Verification.Models.Document.Assembly
{
	[Serializable]
	public class AssemblyReference
	{
		public string FullName { get; set; }

		public string OriginalName { get; set; }

		public string OriginalPath { get; set; }

		public AssemblyReferenceType Type { get; set; }
	}
}
