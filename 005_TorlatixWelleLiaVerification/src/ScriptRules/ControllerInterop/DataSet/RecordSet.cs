using System;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.DataSet
{
    /// <summary>
    /// Read-only, index-based wrapper over search results.
    /// </summary>
    public class RecordSet : IRecordset
    {
        private readonly DataSetRecord[] _records;

        /// <summary>
        /// A null array is allowed and counts as an empty set.
        /// </summary>
        public RecordSet(DataSetRecord[] records)
        {
            _records = records;
        }

        /// <summary>
        /// Возвращает запись, расположенную по указанному индексу.
        /// </summary>
        /// <param name="index">Индекс.</param>
        /// <returns>Запись, расположенная по указанному индексу.</returns>
        public IDataSetRecord GetRecord(int index)
        {
            // Count is zero for a null array, so every index is rejected and the array is never
            // indexed.
            if (index < 0 || index > Count - 1)
            {
                throw new ScriptRuleException(new InvalidOperationException(Rules.InvalidIndex), "IRecordset.GetRecord(Int32 _index)");
            }

            return _records[index];
        }

        /// <summary>
        /// Количество записей в наборе записей (только для чтения).
        /// </summary>
        public int Count => _records?.Length ?? 0;
    }
}
