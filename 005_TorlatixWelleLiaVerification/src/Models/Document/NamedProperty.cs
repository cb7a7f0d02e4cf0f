/*
 * A name and value pair, kept in a Document's NamedProperties.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	[Serializable]
	public class NamedProperty
	{
		public string Name { get; set; }

		public string Value { get; set; }
	}
}
