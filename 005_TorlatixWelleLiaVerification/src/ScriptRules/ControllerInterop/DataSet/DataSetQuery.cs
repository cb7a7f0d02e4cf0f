using System;
using System.Collections.Generic;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.DataSet
{
    /// <summary>
    /// Query of column-to-value filters; each column may appear at most once.
    /// </summary>
    public class DataSetQuery : IDataSetQuery
    {
        /// <summary>
        /// Keyed by the lowercased column name, so filters on the same column in different case
        /// count as duplicates.
        /// </summary>
        public Dictionary<string, QueryItem> ColumnValuesDictionary { get; }

        public DataSetQuery()
        {
            ColumnValuesDictionary = new Dictionary<string, QueryItem>();
        }

        /// <summary>
        /// Добавление значения для определенной колонки. Если ранее уже были добавлены значения для этой же колонки, то бросит ошибку.
        /// </summary>
        public void AddValue(string column, object value)
        {
            if (string.IsNullOrEmpty(column))
            {
                throw new ScriptRuleException(new InvalidOperationException(Rules.ColumnNameCantBeEmpty), "IDataSetQuery.AddValue(String _column, Object _value)");
            }

            var valueType = value?.GetType();
            // Only primitive types, decimal and string are accepted, because the value is sent to
            // the service as text via ToString.
            if (value == null || !(valueType.IsPrimitive || valueType == typeof(decimal) || valueType == typeof(string)))
            {
                throw new ScriptRuleException(new InvalidOperationException(Rules.InvalidValueTypeInColumnX.Replace("%0", column)), "IDataSetQuery.AddValue(String _column, Object _value)");
            }

            // The lowercase key exists only to detect duplicates; QueryItem keeps the name as the
            // script wrote it.
            var columnLower = column.ToLowerInvariant();

            //В запрос не должны включаться параметры типа Collection(т.е. __not_empty = 1).Поэтому считаем, что значений для одного столбца в запрос должно попадать только одно
            if (ColumnValuesDictionary.ContainsKey(columnLower))
            {
                throw new ScriptRuleException(new InvalidOperationException(Rules.QueryCantHaveTwoValuesForColumnX.Replace("%0", column)), "IDataSetQuery.AddValue(String _column, Object _value)");
            }

            ColumnValuesDictionary.Add(columnLower, new QueryItem { ColumnName = column, ColumnValue = value.ToString() });
        }
    }
}
