/*
 * Reports a wrong section order. Message is built on each read from SectionsInfo and the annex
 * bounds, so assigned values are discarded. The text starts with the localized prefix, lists the
 * sections joined by a separator, and may end with an annex phrase.
 */
using System;
using System.Linq;
using Torlatix.WelleLia.Verification.App_GlobalResources;

namespace Torlatix.WelleLia.Verification.Models.Document.Errors
{
	/// <summary>
	/// The section order is incorrect
	/// </summary>
	[Serializable]
	public class IncorrectStructureAssemblingError : AssemblingError
	{
		public IncorrectStructureAssemblingError()
		{
			Type = ErrorType.IncorrectStructure;
		}

		/// <summary>
		/// Detailed section info
		/// </summary>
		public StructureItem[] SectionsInfo { get; set; }

		/// <summary>
		/// Annex min occurs
		/// </summary>
		public int AnnexMinOccurs { get; set; }

		/// <summary>
		/// Annex max occurs
		/// </summary>
		public int AnnexMaxOccurs { get; set; }

		public override string Message
		{
			get
			{
				var res = GlobalResources.CorrectSectionOrder;
				var sections = SectionsInfo?.Select(x =>
				{
					// Sections that occur at most once show only their name.
					if (x.MaxOccurs == 1)
					{
						return x.Name;
					}

					// Equal bounds show one count; otherwise a range is shown, so min 1 and max 3
					// gives the name, then 1, the separator, 3 and the pages label.
					return x.MinOccurs == x.MaxOccurs
						? $"{x.Name} {x.MinOccurs} {GlobalResources.PagesLabel}"
						: $"{x.Name} {x.MinOccurs}{NonLocalizedResources.SectionsCountSeparator}{x.MaxOccurs} {GlobalResources.PagesLabel}";
				});

				if (sections != null)
				{
					res += string.Join(NonLocalizedResources.SectionNameSeparator, sections);
				}

				// An AnnexMaxOccurs of zero or less adds no annex text.
				if (AnnexMaxOccurs <= 0) return res;

				if (AnnexMaxOccurs == 1)
				{
					return res + GlobalResources.OneAnnex;
				}
				else if (AnnexMinOccurs == AnnexMaxOccurs)
				{
					return res + string.Format(GlobalResources.SeveralAnnexes, AnnexMinOccurs);
				}
				else
				{
					return res + string.Format(GlobalResources.IntervalOfAnnexes, AnnexMinOccurs, AnnexMaxOccurs);
				}
			}
			// Ignoring writes keeps Message derived from the properties, even when a serializer
			// assigns it.
			set
			{
				// Do nothing.
			}
		}
	}
}
