/*
 * Data holder for one language entry: a numeric code, an id, a name and a translated name.
 */
namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	public sealed class LanguageInfo
	{
		public int FineObjectsCode { get; set; }
		public string Id { get; set; }
		public string Name { get; set; }
		public string TranslatedName { get; set; }
	}
}
