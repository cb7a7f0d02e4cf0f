/*
 * Stores a record as an ordered list of column-name and value pairs, which DataSet reads by index
 * when building edit requests and fills from search results. Column names may repeat and are not
 * checked against any dataset here; only empty names and out-of-range indexes are rejected, with
 * ScriptRuleException.
 */
using System;
using System.Collections.Generic;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.DataSet
{
    public class DataSetRecord : IDataSetRecord
    {
        /// <summary>
        /// Order matters, because index i in GetColumnName and GetValue refers to the same pair.
        /// </summary>
        private readonly List<KeyValuePair<string, object>> _columnValues;

        public DataSetRecord()
        {
            _columnValues = new List<KeyValuePair<string, object>>();
        }

        /// <summary>
        /// Wraps the given list without copying it, so later changes to the list show in the
        /// record; null gives an empty record.
        /// </summary>
        public DataSetRecord(List<KeyValuePair<string, object>> columnValues)
        {
            _columnValues = columnValues ?? new List<KeyValuePair<string, object>>();
        }

        /// <summary>
        /// Добавляет значение в запись.
        /// </summary>
        public void AddValue(string column, object value)
        {
            if (string.IsNullOrEmpty(column))
            {
                throw new ScriptRuleException(new InvalidOperationException(Rules.ColumnNameCantBeEmpty), "IDataSetRecord.AddValue(String _column, Object _value)");
            }

            // Duplicate names and null values are accepted, and DataSet enforces per-column limits
            // and types.
            _columnValues.Add(new KeyValuePair<string, object>(column, value));
        }

        /// <summary>
        /// Возвращает имя столбца.
        /// </summary>
        /// <param name="index">Индекс столбца.</param>
        /// <returns>Имя столбца.</returns>
        public string GetColumnName(int index)
        {
            // Valid indexes run from 0 to ColumnCount - 1.
            if (index < 0 || index >= _columnValues.Count)
            {
                throw new ScriptRuleException(new InvalidOperationException(Rules.InvalidIndex), "IDataSetRecord.GetColumnName(Int32 _index)");
            }

            return _columnValues[index].Key;
        }

        /// <summary>
        /// Возвращает значение.
        /// </summary>
        /// <param name="index">Индекс значения.</param>
        /// <returns>Значение.</returns>
        public object GetValue(int index)
        {
            if (index < 0 || index >= _columnValues.Count)
            {
                throw new ScriptRuleException(new InvalidOperationException(Rules.InvalidIndex), "IDataSetRecord.GetValue(Int32 _index)");
            }

            return _columnValues[index].Value;
        }

        /// <summary>
        /// Количество значений в записи (только для чтения).
        /// </summary>
        public int ColumnCount => _columnValues.Count;
    }
}
