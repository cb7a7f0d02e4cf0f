// Stand-in for the application server's DB-cache service: search, look up, add, update and
// delete rows of the small tables (CacheTable) of the Store, found by project and cache name.
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.DbCacheService2;

namespace AppServer
{
    public sealed class DbCacheServiceImpl
    {
        static CacheTable Table(int projectId, string cacheName) =>
            Store.DbCaches.FirstOrDefault(t => t.ProjectId == projectId && string.Equals(t.Name, cacheName, StringComparison.OrdinalIgnoreCase))
            ?? throw new InvalidOperationException("Project " + projectId + " has no DB cache '" + cacheName + "'.");

        static int Column(CacheTable table, string name)
        {
            var index = table.Columns.FindIndex(c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase));
            return index >= 0 ? index : throw new InvalidOperationException("DB cache '" + table.Name + "' has no column '" + name + "'.");
        }

        static string Value(CacheRow row, int column) => column < row.Values.Count ? row.Values[column] ?? "" : "";

        /// <summary>A row matches when each filter's column starts with the filter's value, ignoring case.</summary>
        static IEnumerable<CacheRow> Matching(CacheTable table, SearchPair[] filters) =>
            table.Rows.Where(row => (filters ?? new SearchPair[0]).All(f =>
                Value(row, Column(table, f.FieldName)).StartsWith(f.FieldValue ?? "", StringComparison.OrdinalIgnoreCase)));

        public SearchResultRow[] Search(int projectId, int templateId, int templateVersion, string cacheName, SearchPair[] filters, int maxRows)
        {
            var table = Table(projectId, cacheName);
            return Matching(table, filters).Take(maxRows > 0 ? maxRows : int.MaxValue)
                .Select(row => new SearchResultRow
                {
                    Fields = table.Columns.Select((c, i) => new SearchPair { FieldName = c, FieldValue = Value(row, i) }).ToArray()
                }).ToArray();
        }

        /// <summary>
        /// Rows whose editable column starts with the text before the cursor (and that match the other
        /// filters); SymbolHits marks with '1' the characters of each value that its filter matched.
        /// </summary>
        public LookupResultRow[] Lookup(int projectId, int templateId, int templateVersion, string cacheName, SearchPair[] filters,
            string editableFieldName, int editableFieldCursorPos, bool allowMultipleColumnResults)
        {
            var table = Table(projectId, cacheName);
            var typed = (filters ?? new SearchPair[0]).Select(f =>
            {
                var value = f.FieldValue ?? "";
                if (string.Equals(f.FieldName, editableFieldName, StringComparison.OrdinalIgnoreCase) && editableFieldCursorPos >= 0 && editableFieldCursorPos < value.Length)
                    value = value.Substring(0, editableFieldCursorPos);
                return new SearchPair { FieldName = f.FieldName, FieldValue = value };
            }).ToArray();
            var columns = allowMultipleColumnResults || string.IsNullOrEmpty(editableFieldName)
                ? Enumerable.Range(0, table.Columns.Count).ToArray()
                : new[] { Column(table, editableFieldName) };
            return Matching(table, typed).Select(row => new LookupResultRow
            {
                ResultFields = columns.Select(i =>
                {
                    var value = Value(row, i);
                    var hit = typed.FirstOrDefault(f => string.Equals(f.FieldName, table.Columns[i], StringComparison.OrdinalIgnoreCase))?.FieldValue.Length ?? 0;
                    return new LookupResultField
                    {
                        FieldName = table.Columns[i],
                        FieldValue = value,
                        SymbolHits = new string('1', Math.Min(hit, value.Length)) + new string('0', Math.Max(0, value.Length - hit))
                    };
                }).ToArray()
            }).ToArray();
        }

        public string AddRecord(int projectId, int templateId, int templateVersion, string cacheName, string[] columns, string[] values)
        {
            var table = Table(projectId, cacheName);
            var row = new CacheRow { Values = table.Columns.Select(c => "").ToList() };
            Assign(table, row, columns, values);
            table.Rows.Add(row);
            return table.Rows.Count.ToString();
        }

        /// <summary>The first column of the table is the key: the row with the given key gets the other given values.</summary>
        public void UpdateRecord(int projectId, int templateId, int templateVersion, string cacheName, string[] columns, string[] values)
        {
            var table = Table(projectId, cacheName);
            var keyAt = Array.FindIndex(columns ?? new string[0], c => Column(table, c) == 0);
            if (keyAt < 0 || values == null || keyAt >= values.Length)
                throw new InvalidOperationException("The update names no value of the key column '" + table.Columns[0] + "'.");
            var row = table.Rows.FirstOrDefault(r => Value(r, 0) == values[keyAt])
                      ?? throw new InvalidOperationException("DB cache '" + table.Name + "' has no row '" + values[keyAt] + "'.");
            Assign(table, row, columns, values);
        }

        public void DeleteRecord(int projectId, int templateId, int templateVersion, string cacheName, string[] columns, string[] values)
        {
            var table = Table(projectId, cacheName);
            var given = (columns ?? new string[0]).Select((c, i) => new { Column = Column(table, c), Value = values != null && i < values.Length ? values[i] : "" }).ToList();
            table.Rows.RemoveAll(row => given.All(g => Value(row, g.Column) == g.Value));
        }

        static void Assign(CacheTable table, CacheRow row, string[] columns, string[] values)
        {
            while (row.Values.Count < table.Columns.Count)
                row.Values.Add("");
            for (var i = 0; i < (columns?.Length ?? 0); i++)
                row.Values[Column(table, columns[i])] = values != null && i < values.Length ? values[i] ?? "" : "";
        }
    }
}
