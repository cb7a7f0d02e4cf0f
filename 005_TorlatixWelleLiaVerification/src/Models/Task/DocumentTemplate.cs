/*
 * A document template whose Sections are further Template entries.
 */
namespace Torlatix.WelleLia.Verification.Models.Task
{
    public class DocumentTemplate : Template
    {
        public Template[] Sections { get; set; }
    }
}
