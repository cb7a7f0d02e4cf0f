/*
 * Carries the parameters of a database cache lookup: the target cache, a row limit, search pairs
 * and the field being edited with its cursor position.
 */
using System.ComponentModel.DataAnnotations;

namespace Torlatix.WelleLia.Verification.BusinessModels.DbCache
{
    public class DbCacheRequestModel
    {
        [Required]
        public int ProjectId { get; set; }

        [Required]
        public int TemplateId { get; set; }

        [Required]
        public int TemplateVersion { get; set; }

        [Required]
        public string CacheName { get; set; }

        public int MaxRows { get; set; }

        public string EditableFieldName { get; set; }

        public int EditableFieldCursorPos { get; set; }

        public DbCacheSearchPair[] SearchPairs { get; set; }

        public bool AllowMultipleColumnResults { get; set; }

        /// <summary>
        /// MaxRows and EditableFieldCursorPos start at -1 and EditableFieldName at an empty string,
        /// so an unset model carries these values instead of zero or null.
        /// </summary>
        public DbCacheRequestModel()
        {
            MaxRows = -1;
            SearchPairs = null;
            EditableFieldName = "";
            EditableFieldCursorPos = -1;
        }
    }
}
