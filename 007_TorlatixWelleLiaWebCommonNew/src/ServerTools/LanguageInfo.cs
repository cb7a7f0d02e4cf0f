/*
 * Plain data holder for one language: a numeric code, an identifier, a name and a translated name.
 */
namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    public sealed class LanguageInfo
    {
        public int FineObjectsCode { get; set; }

        public string Id { get; set; }

        public string Name { get; set; }
		
        public string TranslatedName { get; set; }
    }
}
