/*
 * Converts region ids between integer arrays and backslash-joined strings, with a star prefix
 * marking a new region.
 */
using System;
using System.Linq;
using Torlatix.WelleLia.Verification.Infrastructure;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public static class RegionUtils
    {
        /// <summary>
        /// For example, {5, 2} gives "*5" when isNew and "5\2" otherwise. A new region with a null
        /// or empty id gets "*1", and an existing one with a null id gets null.
        /// </summary>
        public static string GenerateId(int[] originalId, bool isNew)
        {
            if (isNew)
            {
                var parentId = originalId == null || originalId.Length == 0 ? 1 : originalId[0];
                return $"*{parentId}";
            }

            if (originalId != null) return string.Join("\\", originalId);
            return null;
        }

        /// <summary>
        /// Reverses the non-new form, so "5\2" gives {5, 2}. Star ids are rejected with
        /// CheckRulesFailedException, and int.Parse throws on any non-numeric part.
        /// </summary>
        public static int[] ParseRegionId(string id)
        {
            if (string.IsNullOrEmpty(id)) return null;
            if (id.Contains("*")) throw new CheckRulesFailedException();
            return id.Split('\\').Select(int.Parse).ToArray();
        }
    }
}
