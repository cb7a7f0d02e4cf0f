// Stands in for the server's scripting interop library (COM type library TORLATIX.WelleLia), which no
// registry serves. Written from the classes of 005 ScriptRules/ControllerInterop that implement and call it.

namespace TORLATIX.WelleLia
{
    public interface IDataSet
    {
        IDataSetRecord CreateRecord();
        IDataSetQuery CreateQuery();
        void AddRecord(IDataSetRecord dataSetRecord);
        void DeleteRecord(IDataSetRecord dataSetRecord);
        void ModifyRecord(IDataSetRecord dataSetRecord);
        IRecordset GetRecords(IDataSetQuery query);
        int GetRecordsCount(IDataSetQuery query);
        string AuxParam { get; }
        IProject Project { get; }
    }

    public interface IDataSetQuery
    {
        void AddValue(string column, object value);
    }

    public interface IDataSetRecord
    {
        void AddValue(string column, object value);
        string GetColumnName(int index);
        object GetValue(int index);
        int ColumnCount { get; }
    }

    public interface IRecordset
    {
        IDataSetRecord GetRecord(int index);
        int Count { get; }
    }
}
