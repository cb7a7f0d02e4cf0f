/*
 * Exposes the Id and FileVersion of a service Page. When there is no page, from the parameterless
 * constructor or a null argument, both read 0.
 */
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.Models
{
    public sealed class PageProperties
    {
        private readonly Page _page;

        public PageProperties()
        {
        }

        public PageProperties(Page page)
        {
            _page = page;
        }

        public int Id => _page?.Id ?? 0;

        public int FileVersion => _page?.FileVersion ?? 0;
    }
}
