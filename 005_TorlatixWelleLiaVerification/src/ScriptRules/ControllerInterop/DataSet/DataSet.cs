/*
 * Adapts a dataset described by Models.Document.Dataset to the script-facing IDataSet interface,
 * sending record inserts, edits, deletes and searches to IDbCacheInfoRepository, scoped by
 * project, template and template version. Writes go through CreateDbCacheEditRequest, which checks
 * each record value against the dataset column metadata and flattens the record into parallel
 * string arrays of names and values. Reads go through PrepareSearchModel, and the string cells
 * that come back are turned into int or double where the column type allows. Repository failures
 * are rethrown as ScriptRuleException carrying the script-visible method signature. Queries of any
 * type other than DataSetQuery contribute no search conditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels.DbCache;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.DataSet
{
    // ReSharper disable once InconsistentNaming
    public class DataSet : IDataSet
    {
        /// <summary>
        /// Dataset metadata: its Name selects the cache, and its Columns drive name validation,
        /// primary key detection, variant limits and type conversion.
        /// </summary>
        private readonly Models.Document.Dataset _datasetInfo;
        /// <summary>
        /// Together with the template id and version, this scopes every search and edit request
        /// sent to the repository.
        /// </summary>
        private readonly int _projectId;
        private readonly int _templateId;
        private readonly int _templateVersion;
        private readonly IDbCacheInfoRepository _dbCacheRepository;
        /// <summary>
        /// Invoked on every read of Project, so the project is not held by this class.
        /// </summary>
        private readonly Func<IProject> _currentProjectFactory;

        public DataSet(Models.Document.Dataset datasetInfo, int projectId, int templateId, int templateVersion, IDbCacheInfoRepository dbCacheRepository, Func<IProject> currentProjectFactory)
        {
            _datasetInfo = datasetInfo;
            _projectId = projectId;
            _templateId = templateId;
            _templateVersion = templateVersion;
            _dbCacheRepository = dbCacheRepository;
            _currentProjectFactory = currentProjectFactory;
        }

        /// <summary>
        /// Создает ранее не существовавшую запись.
        /// </summary>
        /// <returns>Новая запись.</returns>
        public IDataSetRecord CreateRecord()
        {
            // The new record is empty and is not tied to this dataset until it is passed to
            // AddRecord, ModifyRecord or DeleteRecord.
            return new DataSetRecord();
        }

        /// <summary>
        /// Создает запрос для поиска данных по набору данных.
        /// </summary>
        /// <returns>Новый запрос для поиска данных по набору данных.</returns>
        public IDataSetQuery CreateQuery()
        {
            // Conditions added to the query take effect only when it is passed back to GetRecords
            // or GetRecordsCount.
            return new DataSetQuery();
        }

        /// <summary>
        /// Добавляет запись в набор данных.
        /// </summary>
        /// <param name="dataSetRecord">Добавляемая запись</param>
        public void AddRecord(IDataSetRecord dataSetRecord)
        {
            // Built outside the try, so column and type validation errors propagate as thrown
            // instead of being rewrapped by the catch below.
            var (dbCacheEditRequest, indexPrimaryKey) = CreateDbCacheEditRequest(dataSetRecord);
            try
            {
                // The repository returns a string; when the dataset has a primary key that the
                // record did not supply, that string is taken as the generated key value.
                var response = _dbCacheRepository.AddEntity(dbCacheEditRequest);
                
                var primaryKeyColumnInfo =
                    _datasetInfo.Columns?.FirstOrDefault(x => x.IsPrimaryKey);
                // Stops when the dataset has no key column or the caller already set the key;
                // indexPrimaryKey is the key's position in the record, or -1.
                if (primaryKeyColumnInfo == null || indexPrimaryKey != -1)
                {
                    return;
                }

                // The key is appended to the caller's record and converted by column type. For an
                // Int key, a response of "42" is added as int 42, while a response that does not
                // parse is added as the raw string.
                switch (primaryKeyColumnInfo.FieldType)
                {
                    case DatasetFieldType.Double:
                        if (double.TryParse(response, out var doubleNumber))
                        {
                            dataSetRecord.AddValue(primaryKeyColumnInfo.Name, doubleNumber);
                        }
                        else
                        {
                            dataSetRecord.AddValue(primaryKeyColumnInfo.Name, response);
                        }

                        break;
                    case DatasetFieldType.Int:
                        if (int.TryParse(response, out var intNumber))
                        {
                            dataSetRecord.AddValue(primaryKeyColumnInfo.Name, intNumber);
                        }
                        else
                        {

                            dataSetRecord.AddValue(primaryKeyColumnInfo.Name, response);
                        }

                        break;
                    default:
                        dataSetRecord.AddValue(primaryKeyColumnInfo.Name, response);
                        break;
                }
            }
            catch (Exception exception)
            {
                // Any failure inside the try, including one from AddValue above, becomes a
                // ScriptRuleException, with the ERR_DBC_SQLITE_ERROR token in the message replaced
                // by readable text.
                throw new ScriptRuleException(new InvalidOperationException(exception.Message?.Replace("ERR_DBC_SQLITE_ERROR", "SQLite error:")), "IDataSet.AddRecord(IDataSetRecord _dataSetRecord)");
            }
        }

        /// <summary>
        /// Удаляет запись из набора данных.
        /// </summary>
        /// <param name="dataSetRecord">Удаляемая запись</param>
        public void DeleteRecord(IDataSetRecord dataSetRecord)
        {
            // Validation runs before the try, so its errors are not replaced by the delete message
            // below.
            var (dbCacheEditRequest, indexPrimaryKey) = CreateDbCacheEditRequest(dataSetRecord);
            try
            {
                _dbCacheRepository.RemoveEntity(dbCacheEditRequest);
            }
            catch
            {
                // The message shows the record's key value, or an empty string when the record
                // holds no primary key column; the repository's own message is not included.
                var keyString = indexPrimaryKey == -1 ? string.Empty : dataSetRecord.GetValue(indexPrimaryKey).ToString();
                throw new ScriptRuleException(
                    new InvalidOperationException(
                        Rules.CannotDeleteRecord.Replace("%0", keyString)), "IDataSet.DeleteRecord(IDataSetRecord _dataSetRecord)");
            }
        }

        /// <summary>
        /// Изменяет запись по набору данных.
        /// </summary>
        /// <param name="dataSetRecord">Изменяемая запись</param>
        public void ModifyRecord(IDataSetRecord dataSetRecord)
        {
            var (dbCacheEditRequest, indexPrimaryKey) = CreateDbCacheEditRequest(dataSetRecord);
            try
            {
                _dbCacheRepository.EditEntity(dbCacheEditRequest);
            }
            catch
            {
                // Both the key column name and its value are substituted into the message, and
                // each is empty when the record has no primary key column.
                var keyName = indexPrimaryKey == -1 ? string.Empty : dataSetRecord.GetColumnName(indexPrimaryKey);
                var keyString = indexPrimaryKey == -1 ? string.Empty : dataSetRecord.GetValue(indexPrimaryKey).ToString();
                throw new ScriptRuleException(
                    new InvalidOperationException(
                        Rules.NoRecordWithValues.Replace("%0", keyName).Replace("%1", keyString)), "IDataSet.ModifyRecord(IDataSetRecord _dataSetRecord)");
            }
        }

        /// <summary>
        /// Возвращает записи, удовлетворяющие переданному запросу.
        /// </summary>
        /// <param name="query">Объект, на основании которого будет произведена выборка</param>
        /// <returns>Набор записей, удовлетворяющих запросу</returns>
        public IRecordset GetRecords(IDataSetQuery query)
        {
            var searchModel = PrepareSearchModel(query);
            var response = _dbCacheRepository.Search(searchModel);
            // A null repository response leaves rows null, which RecordSet reports as Count 0.
            // Each row keeps the repository's cell order.
            var rows = response?.Select(row =>
                new DataSetRecord(
                    row.Select(cell =>
                            {
                                // Cells are matched to dataset columns by exact name, and a cell
                                // with no matching column stays a string.
                                var column =
                                    _datasetInfo.Columns.FirstOrDefault(x => x.Name == cell.FieldName);
                                if (column == null)
                                {
                                    return new KeyValuePair<string, object>(cell.FieldName, cell.FieldValue);
                                }

                                switch (column.FieldType)
                                {
                                    case DatasetFieldType.Double:
                                        // Example: a Double column cell "3.5" becomes the double
                                        // 3.5, while text that does not parse is returned
                                        // unchanged as a string.
                                        return double.TryParse(cell.FieldValue, out var doubleNumber)
                                            ? new KeyValuePair<string, object>(cell.FieldName, doubleNumber)
                                            : new KeyValuePair<string, object>(cell.FieldName, cell.FieldValue);

                                    case DatasetFieldType.Int:
                                        return int.TryParse(cell.FieldValue, out var intNumber)
                                            ? new KeyValuePair<string, object>(cell.FieldName, intNumber)
                                            : new KeyValuePair<string, object>(cell.FieldName, cell.FieldValue);
                                    default:
                                        return new KeyValuePair<string, object>(cell.FieldName, cell.FieldValue);
                                }
                            }
                        )
                        .ToList())).ToArray();
            return new RecordSet(rows);
        }

        /// <summary>
        /// Возвращает количество записей в переданном наборе записей.
        /// </summary>
        /// <param name="query">Выборка по набору данных.</param>
        /// <returns>Количество записей в переданном наборе записей.</returns>
        public int GetRecordsCount(IDataSetQuery query)
        {
            // Runs the same full search as GetRecords and counts the returned rows; a null
            // response counts as 0.
            var searchModel = PrepareSearchModel(query);
            var response = _dbCacheRepository.Search(searchModel);
            return response?.Count ?? 0;
        }

        /// <summary>
        /// Строка подключения к набору данных (только для чтения).
        /// </summary>
        public string AuxParam => throw new NotSupportedException();

        /// <summary>
        /// Проект, в котором расположен набор данных (только для чтения).
        /// </summary>
        public IProject Project => _currentProjectFactory();

        /// <summary>
        /// Подготовка модели запроса сервису для поиска данных по выборке
        /// </summary>
        /// <param name="query"> Выборка по набору данных (только для чтения).</param>
        /// <returns> Модель запроса сервису для поиска данных по выборке</returns>
        private DbCacheRequestModel PrepareSearchModel(IDataSetQuery query)
        {
            // A query not created by CreateQuery, meaning any other IDataSetQuery, produces no
            // search pairs.
            var dataSetQuery = query as DataSetQuery;
            var dbCacheSearchPairs = new List<DbCacheSearchPair>();
            if (dataSetQuery != null)
            {
                foreach (var queryItem in dataSetQuery.ColumnValuesDictionary.Select(item => item.Value))
                {
                    // The case-preserved column name is matched exactly against the dataset
                    // columns, although DataSetQuery keys its dictionary by the lower-case name.
                    var column = _datasetInfo.Columns.FirstOrDefault(x => x.Name == queryItem.ColumnName);
                    if (column == null)
                    {
                        throw new ScriptRuleException(new InvalidOperationException(
                            Rules.ColumnXDoesntExist.Replace("%0", queryItem.ColumnName)), "IDataSetRecord.AddValue(String _column, Object _value)");
                    }

                    dbCacheSearchPairs.Add(new DbCacheSearchPair
                    {
                        FieldName = queryItem.ColumnName, 
                        FieldValue = queryItem.ColumnValue
                    });
                }
            }

            return new DbCacheRequestModel
            {
                CacheName = _datasetInfo.Name,
                ProjectId = _projectId,
                TemplateId = _templateId,
                TemplateVersion = _templateVersion,
                SearchPairs = dbCacheSearchPairs.ToArray()
            };
        }

        /// <summary>
        /// Validates a record against the dataset columns and flattens it, in record order, into
        /// parallel Columns and Values arrays. It also returns the position of the primary key
        /// column in the record, or -1 if there is none; if the key appears more than once, the
        /// last position wins. The compiler fills caller with the calling method's name, so errors
        /// read, for example, IDataSet.AddRecord(IDataSetRecord _dataSetRecord).
        /// </summary>
        private (DbCacheEditRequest dbCacheEditRequest, int indexPrimaryKey) CreateDbCacheEditRequest(
            IDataSetRecord dataSetRecord,
            [System.Runtime.CompilerServices.CallerMemberName]
            string caller = null)
        {
            // Counts how many times each column name appears, because a column may repeat up to
            // its MaxVariantCount.
            var columnCount = new Dictionary<string, int>();
            var columnNames = new List<string>();
            var columnValues = new List<string>();
            var indexPrimaryKey = -1;
            for (var index = 0; index < dataSetRecord.ColumnCount; index++)
            {
                var name = dataSetRecord.GetColumnName(index);
                var value = dataSetRecord.GetValue(index);
                // With a null column list, every named value is rejected as an unknown column.
                var column = _datasetInfo.Columns?.FirstOrDefault(x => x.Name == name);
                if (column == null)
                {
                    throw new ScriptRuleException(new InvalidOperationException(
                        Rules.ColumnXDoesntExist.Replace("%0", name)), $"IDataSet.{caller}(IDataSetRecord _dataSetRecord)");
                }

                if (column.IsPrimaryKey)
                {
                    indexPrimaryKey = index;
                }

                // Because && binds tighter than ||, an Int column must hold an int unless it is
                // the primary key, and a Double column must hold a double even when it is the key;
                // other field types accept any value.
                if (!column.IsPrimaryKey && column.FieldType == DatasetFieldType.Int && !(value is int) ||
                    column.FieldType == DatasetFieldType.Double && !(value is double))
                {
                    throw new ScriptRuleException(
                        new InvalidOperationException(Rules.SourceColumnTypeNotCompatibleWithCacheColumnType.Replace(
                            "%0", name)), $"IDataSet.{caller}(IDataSetRecord _dataSetRecord)");
                }

                // Example: with MaxVariantCount 2, a third value for the same column raises the
                // count to 3 and is rejected.
                if (columnCount.ContainsKey(name))
                {
                    columnCount[name]++;
                    if (columnCount[name] > column.MaxVariantCount)
                    {
                        throw new ScriptRuleException(new InvalidOperationException(
                                Rules.ColumnXDoesntExist.Replace("%0", name)), $"IDataSet.{caller}(IDataSetRecord _dataSetRecord)");
                    }
                }
                else
                {
                    columnCount.Add(name, 1);
                }

                columnNames.Add(name);
                // Values are sent as strings via ToString and matched by position to columnNames.
                columnValues.Add(value.ToString());
            }

            return (new DbCacheEditRequest
            {
                CacheName = _datasetInfo.Name,
                ProjectId = _projectId,
                TemplateId = _templateId,
                TemplateVersion = _templateVersion,
                Columns = columnNames.ToArray(),
                Values = columnValues.ToArray()
            }, indexPrimaryKey);
        }
    }
}
