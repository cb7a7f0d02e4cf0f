using System;
using System.Collections.Generic;
using System.Linq;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.Models.Document.Errors;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using AssemblingError = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.AssemblingError;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
    /// <summary>
    /// Интерфейс для доступва к информации об ошибке сборки страниц.
    /// </summary>
    public class IncorrectStructureAssemblingError : IAssemblingError
    {
        private readonly Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.AssemblingError _error;
        public IncorrectStructureAssemblingError(AssemblingError error)
        {
            _error = error;
        }
        
        /// <summary>
        /// Тип ошибки (только для чтения).
        /// </summary>
        public TAssemblingErrorType Type => (TAssemblingErrorType)_error.Type;

        /// <summary>
        /// Описание ошибки (только для чтения).
        /// </summary>
        public string Description => _error.Description; 

        /// <summary>
        /// Имя коллекции (только для чтения).
        /// </summary>
        public string SectionName => _error.SectionName; 

        /// <summary>
        /// Позиция ошибки (только для чтения).
        /// </summary>
        public int Position => _error.Position; 

        /// <summary>
        /// "Вес" ошибки или исправления (только для чтения).
        /// </summary>
        public int Weight => _error.Weight;
    }
    
    /// <summary>
    /// Интерфейст для доступа к информации об ошибке сборки и исправлениях.
    /// </summary>
    public class KeyFieldAssemblingError : IAssemblingError
    {
        /// <summary>
        /// A key-field error carries parallel Positions and Weights arrays; each instance shows one
        /// entry of them, chosen by _index.
        /// </summary>
        private readonly Torlatix.WelleLia.Verification.Models.Document.Errors.KeyFieldAssemblingError _error;
        private readonly int _index;

        public KeyFieldAssemblingError(Torlatix.WelleLia.Verification.Models.Document.Errors.KeyFieldAssemblingError error, int index)
        {
            _error = error;
            this._index = index;
        }

        /// <summary>
        /// Тип ошибки (только для чтения).
        /// </summary>
        public TAssemblingErrorType Type => TAssemblingErrorType.AET_KEY_FIELDS_VALUES_NONMATCH;

        /// <summary>
        /// Описание ошибки (только для чтения).
        /// </summary>
        public string Description => _error.Message; 

        /// <summary>
        /// Имя коллекции (только для чтения).
        /// </summary>
        public string SectionName => string.Empty; 

        /// <summary>
        /// Позиция ошибки (только для чтения).
        /// </summary>
        public int Position => _error.Positions[_index]; 

        /// <summary>
        /// "Вес" ошибки или исправления (только для чтения).
        /// </summary>
        public int Weight => _error.Weights[_index];
    }

    /// <summary>
    /// Набор ошибок разделения и критерии разделения значений извлеченных полей ключевого поля в разных шаблонных страницах
    /// </summary>
    public class AssemblingErrors : IAssemblingErrors, System.Collections.IEnumerable
    {
        private readonly IAssemblingError[] _errors;
        public AssemblingErrors(IEnumerable<Models.Document.Errors.KeyFieldAssemblingError> keyFieldAssemblingErrors, IEnumerable<AssemblingError> structureAssemblingErrors)
        {
            // Each key-field error becomes one entry per position; for example, two errors with 3
            // and 1 positions give 4 entries. Structure errors of the key-mismatch type are
            // skipped because they are already covered by key-field errors, and those come first
            // in the list.
            _errors = keyFieldAssemblingErrors.SelectMany(error => Enumerable.Range(0, error.Positions.Length).Select(num => new KeyFieldAssemblingError(error, num))).Cast<IAssemblingError>()
                .Concat(structureAssemblingErrors.Where(error => error.Type != BusinessModels.DocumentDataScheme.AssemblingErrorType.KeyValuesMismatch).Select(error => new IncorrectStructureAssemblingError(error)))
                .ToArray();
        }

        /// <summary>
        /// Возвращает энумератор для выбора страниц.
        /// </summary>
        /// <returns>Энумератор для выбора страниц.</returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return _errors.GetEnumerator();
        }

        /// <summary>
        /// Добавляет ошибку - раздел на странице не найден. (Не поддерживается для данного запроса для данного контекста)
        /// </summary>
        /// <param name="_position">Позиция ошибки.</param>
        /// <param name="_sectionName">Имя раздела.</param>
        /// <param name="_description">Описание ошибки.</param>
        public void AddSectionOmittedError(int _position, string _sectionName, object _description = null)
        {
            // The list is read-only for scripts, so every Add method always throws.
            throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyFieldNoName), "IAssemblingErrors.AddSectionOmittedError(Int32 _position, String _sectionName, Object _description");
        }

        /// <summary>
        /// Добавляет ошибку - на странице более одного раздела. (Не поддерживается для данного запроса для данного контекста)
        /// </summary>
        /// <param name="_position">Позиция страницы.</param>
        /// <param name="_description">Описание ошибки.</param>
        public void AddRedundantPageError(int _position, object _description = null)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyFieldNoName), "IAssemblingErrors.AddRedundantPageError(Int32 _position, Object _description");
        }

        /// <summary>
        /// Добавляет ошибку - специфическая ошибка. (Не поддерживается для данного запроса для данного контекста)
        /// </summary>
        /// <param name="_description">Описание ошибки.</param>
        /// <param name="_weight">"Вес" ошибки от 20 до 90.</param>
        public void AddCustomError(string _description, object _weight = null)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyFieldNoName), "IAssemblingErrors.AddCustomError(String _description, Object _weight");
        }

        /// <summary>
        /// Возвращает ошибку по индексу (только для чтения).
        /// </summary>
        public IAssemblingError this[int index]
        {
            get
            {
                // A bad index raises a script error instead of a plain array exception.
                if (index >= 0 &&index < Count)
                {
                    return _errors[index];
                }

                throw new ScriptRuleException(new IndexOutOfRangeException(Rules.ScriptIndexOutOfTheRange), "IAssemblingErrors.get_Item(Int32 _index");
            }
        }

        /// <summary>
        /// Число ошибок (только для чтения).
        /// </summary>
        public int Count => _errors.Length;
    }
    
    
    /// <summary>
    /// Предоставляет доступ к критериям разделения страниц.
    /// </summary>
    public class Pages : IPages, System.Collections.IEnumerable
    {
        private readonly int[] _pageIds;
        private readonly ScriptRules.RunnerContext.CommonExecutionContext _executionContext;
        public Pages(int[] pageIds, ScriptRules.RunnerContext.CommonExecutionContext executionContext)
        {
            _pageIds = pageIds;
            _executionContext = executionContext;
        }

        /// <summary>
        /// Возвращает энумератор для выборка страниц.
        /// </summary>
        /// <returns>Энумератор для выборка страниц.</returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // A new Page is created on every enumeration or indexer call, so scripts never get the
            // same object twice.
            return _pageIds.Select(pageId => new Page(_executionContext, pageId)).GetEnumerator();
        }

        /// <summary>
        /// Предоставляет доступ к критериям разделения страниц.
        /// </summary>
        public IPage this[int index]
        {
            get
            {
                if (index >= 0 && index < Count)
                {
                    return new Page(_executionContext, _pageIds[index]);
                }

                throw new ScriptRuleException(new IndexOutOfRangeException(Rules.ScriptIndexOutOfTheRange), "IPages.get_Item(Int32 _index");
            }
        }

        /// <summary>
        /// Число страниц (только для чтения).
        /// </summary>
        public int Count => _pageIds.Length;
    }
    
    public class RuleError : IRuleError
    {
        private readonly ExecutionBundle _bundle;
        private readonly Torlatix.WelleLia.Verification.Models.Document.Errors.FieldError _error;
        private readonly Torlatix.WelleLia.Verification.Models.Document.Rules.RuleBase _rule;
        private readonly Torlatix.WelleLia.Verification.Models.Document.FieldErrorMapItem[] _errorFields;

        public RuleError(ExecutionBundle bundle, Torlatix.WelleLia.Verification.Models.Document.Document document, Torlatix.WelleLia.Verification.Models.Document.Errors.FieldError error)
        {
            _bundle = bundle;
            _error = error;
            // One error can cover several fields; all map entries with this error id are
            // collected.
            _errorFields = document.FieldErrorsMap.Where(fe => fe.ErrorId == error.Id).ToArray();
            // Throws if the rule id is missing from the document's rules, so creation fails rather
            // than a later property read.
            _rule = document.Rules[error.RuleId];
        }

        /// <summary>
        /// Возвращает выбранные поля.
        /// </summary>
        /// <returns>Выбранные поля.</returns>
        public IFields GetFields()
        {
            return new ScriptRules.ControllerInterop.Fields.Fields(_bundle, _errorFields.Select(err => err.FieldId));
        }

        /// <summary>
        /// Текст сообщения (только для чтения).
        /// </summary>
        public string Message => _error.Message;

        /// <summary>
        /// Признак критичности ошибки. True, если ошибка является предупреждением, False – если ошибкой (только для чтения).
        /// </summary>
        public bool IsWarning => _error.Severity == ErrorSeverity.Warning;

        /// <summary>
        /// Тип ошибки (только для чтения).
        /// </summary>
        public TRuleErrorType Type => (TRuleErrorType)_error.Type;

        /// <summary>
        /// Имя правила (только для чтения).
        /// </summary>
        public string RuleName => _rule.RuleName;

        /// <summary>
        /// Теги правила (только для чтения).
        /// </summary>
        public IRuleTags RuleTags => null;
    }
}
