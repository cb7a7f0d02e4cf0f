using System;
using System.Linq;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.DataSet;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields;
using Autofac;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop
{
  using TORLATIX.WelleLia;
  using RunnerContext;
  using Models.Document;

  /// <summary>
  /// Класс для работы с интерфейсом IRuleContext библиотеки "Torlatix.WelleLia.ContextMenu.dll"
  /// </summary>
  [Serializable]
  public class RuleContext
    : BaseFieldItem, IRuleContext
  {
    #region Fields

    /// <summary>
    /// Функция фабрики текущего документа
    /// </summary>
    private readonly Func<IDocument> _currentDocumentFactory;

    /// <summary>
    /// Функция фабрики наборов данных
    /// </summary>
    private readonly Func<Dataset, DataSet.DataSet> _datasetFactory;

    #endregion Fields

    #region Class Life Cycles

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="executionBundle"><see cref="ExecutionBundle"/></param>
    public RuleContext(ExecutionBundle executionBundle)
      : base(new FieldCreationParams { ExecutionBundle = executionBundle, UniqueId = -1 })
    {
      // Registers an error slot for the pivot field in the shared StructureChanges.Errors.
      // Dictionary.Add throws if that pivot id already has an entry, so a second context for the
      // same pivot fails here.
      StructureChanges.Errors.Add(executionBundle.ExecutionContext.PivotUniqueId, new StructureChanges.Error());

      // The factories are resolved once from the execution scope, and each call later produces an
      // instance bound to that scope.
      _currentDocumentFactory = executionBundle.Scope.Resolve<Func<IDocument>>();
      _datasetFactory = executionBundle.Scope.Resolve<Func<Dataset, DataSet.DataSet>>();
    }

    #endregion Class Life Cycles

    #region Properties
    /// <summary>
    /// This result is shared through the common execution context, so the focused field read and
    /// written here is the same one other rules see.
    /// </summary>
    protected ScriptRulesResult ScriptRulesResult => ExecutionContext.CommonExecutionContext.ScriptRulesResult;

    #endregion Properties

    #region IRuleContext implementation

    /// <summary>
    /// Получить коллекцию идентификаторов языков распознавания документа
    /// </summary>
    /// <returns>Коллекция идентификаторов языков распознавания документа</returns>
    public IVARIANTArray GetLangs()
    {
      // Unsupported members throw ScriptRuleException with the member signature, so the script
      // reports which call failed.
      throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), @"IRuleContext.GetLangs()");
    }

    /// <summary>
    /// Получить набор данных по имени
    /// </summary>
    /// <param name="dataSetName">Имя набора данных</param>
    /// <returns>Экземпляр <see cref="IDataSet"/></returns>
    public IDataSet DataSet(string dataSetName)
    {
      // The name match ignores case. A missing dataset, or a document with no datasets, throws
      // instead of returning null.
      var dataset = DocumentModel?.Datasets?.FirstOrDefault(x => x.Name.Equals(dataSetName, StringComparison.InvariantCultureIgnoreCase)) ?? throw new ScriptRuleException(
        new InvalidOperationException(Verification.App_GlobalResources.Rules.DatasetWithNameXNotFound.Replace(@"%0", dataSetName)),
        @"IRuleContext.DataSet(String _dataSetName)");

      return _datasetFactory(dataset);
    }

    /// <summary>
    /// Получить объект доступа к полям
    /// </summary>
    public IFields Fields
    {
      get
      {
        // Returns null, not an empty collection, when the document has no fields or no script rule
        // is attached.
        if (DocumentModel?.Fields == null || ScriptRule == null)
          return null;
        // Only items whose path matches one of the rule's field paths, ignoring case, are exposed.
        // Choice variants count as items here too.
        var fieldIds = ItemsManager.Items
          .Where(item => ScriptRule.Fields.Any(x => item.Path.Equals(x.FieldIdPath, StringComparison.InvariantCultureIgnoreCase)))
          .Select(item => item.Id)
          .ToArray();

        return new Fields.Fields(ExecutionBundle, fieldIds);
      }
    }

    /// <summary>
    /// Получить ссылку на документ
    /// </summary>
    public IDocument Document
    {
      // A new document object comes from the factory on every read, so two reads may not give the
      // same instance.
      get { return _currentDocumentFactory(); }
    }

    /// <summary>
    /// Получить или установить значение, показывающее прошел ли документ проверку на скриптах
    /// </summary>
    public bool CheckSucceeded
    {
      // This is the inverse of the error flag. Setting it to false marks the document as having an
      // error.
      get { return !Error.HasError; }
      set { Error.HasError = !value; }
    }

    /// <summary>
    /// Получить или установить описание ошибки документа
    /// </summary>
    public string ErrorMessage
    {
      get { return Error.ErrorMessage; }
      set { Error.ErrorMessage = value; }
    }

    /// <summary>
    /// Получить или установить поле, которое находится в фокусе
    /// </summary>
    public IField FocusedField
    {
      get
      {
        // Returns null when there is no document, no fields, or the active id is not among the
        // fields.
        if (ScriptRulesResult.Document?.Fields?.ContainsKey(ScriptRulesResult.ActiveFieldId) != true)
          return null;

        var field = ScriptRulesResult.Document.Fields[ScriptRulesResult.ActiveFieldId];

        var fieldCreationParams = new FieldCreationParams
        {
          FieldType = field.GetType(),
          ExecutionBundle = ExecutionBundle,
          UniqueId = field.UniqueId
        };

        // Wraps a new item around the field on every read, with its concrete runtime type chosen
        // by the factory.
        return FieldItemFactory.CreateFieldItem(fieldCreationParams);
      }
      set
      {
        // Values that are not BaseFieldItem, including null, are ignored, so the focus never gets
        // cleared.
        if (value is BaseFieldItem field)
          ScriptRulesResult.ActiveFieldId = field.FieldId;
      }
    }

    /// <summary>
    /// Получить идентификатор родительского окна редактора
    /// </summary>
    public int ParentWindow
    {
      get { throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), @"IRuleContext.get_ParentWindow()"); }
    }

    /// <summary>
    /// Получить выделенный прямоугольник
    /// </summary>
    public IRect FocusRect
    {
      get { throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), @"IRuleContext.get_FocusRect()"); }
    }

    /// <summary>
    /// Проверить что модуль лицензирован
    /// </summary>
    /// <param name="_authorId">Идентификатор производителя</param>
    /// <param name="_moduleName">Кодовое имя модуля</param>
    /// <returns>Признак лицензирования модуля</returns>
    public bool IsModuleAllowedByLicense(string _authorId, string _moduleName)
    {
      throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), @"IRuleContext.IsModuleAllowedByLicense(String _authorId, String _moduleName)");
    }

    /// <summary>
    /// Получить объект доступа к полям
    /// </summary>
    public IFR65Fields FieldsObject
    {
      get { throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), @"IRuleContext.get_FieldsObject()"); }
    }

    /// <summary>
    /// Получить объект ошибок
    /// </summary>
    public IFR65Errors ErrorsObject
    {
      get { throw new ScriptRuleException(new NotImplementedException(Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), @"IRuleContext.get_ErrorsObject()"); }
    }
    #endregion IRuleContext implementation
  }

}
