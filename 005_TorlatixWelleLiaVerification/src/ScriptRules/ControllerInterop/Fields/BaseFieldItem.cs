/*
 * Wraps one document field as a script-facing IField and underlies the typed field wrappers. The
 * constructor resolves factories and the ItemsManager from the execution bundle's scope. Every
 * property then reads through ExecutionContext to the shared Document, ScriptRule and
 * StructureChanges, so wrappers built for the same run see each other's edits. Field(name)
 * resolves a rule alias to the instance nearest the current pivot and builds a wrapper through the
 * factory. Setters and the error and region helpers change the document and then record the field
 * id in StructureChanges, while many IField members simply throw ScriptRuleException.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using TORLATIX.WelleLia;
    using App_GlobalResources;
    using Autofac;
    using ExternalContext;
    using Helpers;
    using Infrastructure;
    using Models.Document;
    using Models.Document.Errors;
    using Models.Document.Fields;
    using Models.Document.Regions;
    using Models.Document.Rules;
    using RunnerContext;
    using ExecutionContext = RunnerContext.ExecutionContext;
    using ErrorSeverity = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.ErrorSeverity;
    using RegionStatus = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.RegionStatus;

    public abstract class BaseFieldItem : IField
    {
        protected const string WrongItemTypeMessage = "Incorrect type of field";

        protected IFieldItemFactory FieldItemFactory;

        protected IEmptyFieldValueFactory EmptyFieldValueFactory;

        protected ExecutionBundle ExecutionBundle;

        protected ItemsManager ItemsManager;

        /// <summary>
        /// The services are resolved once per wrapper from the bundle's scope, and FieldId is the
        /// unique id of the item this wrapper stands for.
        /// </summary>
        protected BaseFieldItem(FieldCreationParams creationParams)
        {
            this.ExecutionBundle = creationParams.ExecutionBundle;
            this.FieldId = creationParams.UniqueId;
            this.FieldItemFactory = this.ExecutionBundle.Scope.Resolve<IFieldItemFactory>();
            this.EmptyFieldValueFactory = this.ExecutionBundle.Scope.Resolve<IEmptyFieldValueFactory>();
            this.ItemsManager = this.ExecutionBundle.Scope.Resolve<ItemsManager>();
        }

        protected ExecutionContext ExecutionContext => this.ExecutionBundle.ExecutionContext;

        /// <summary>
        /// This is the error entry of the rule's pivot field, so every wrapper evaluated under the
        /// same pivot reads and edits the same object through HasRuleError.
        /// </summary>
        protected StructureChanges.Error Error => this.StructureChanges.Errors[this.ExecutionContext.PivotUniqueId];

        /// <summary>
        /// This throws when the result has no document, so any member that touches the model fails
        /// at once instead of with a null dereference.
        /// </summary>
        protected Document DocumentModel => this.ExecutionContext.CommonExecutionContext.ScriptRulesResult.Document ?? throw new ArgumentNullException(nameof(this.DocumentModel));

        protected ScriptRule ScriptRule => this.ExecutionContext.CommonExecutionContext.ScriptRule;

        protected StructureChanges StructureChanges => this.ExecutionContext.CommonExecutionContext.ScriptRulesResult.StructureChanges;

        /// <summary>
        /// The lookup uses FieldId, not SourceFieldId, and throws ArgumentNullException when the
        /// Fields dictionary is null or lacks the id.
        /// </summary>
        protected FieldBase CurrentField
        {
            get
            {
                if (this.DocumentModel.Fields?.ContainsKey(this.FieldId) != true)
                {
                    throw new ArgumentNullException(nameof(this.CurrentField));
                }

                return this.DocumentModel.Fields[this.FieldId];
            }
        }

        /// <summary>
        /// The lookup follows SourceFieldId to the source field, finds its parent in FieldsMap and
        /// reads the chunk keyed by that parent; for source 12 with parent 5 it returns
        /// FieldValueChunks[5][12]. A missing map, chunk or entry gives null rather than an
        /// exception.
        /// </summary>
        protected FieldValue CurrentFieldValue
        {
            get
            {
                if (this.DocumentModel.FieldsMap == null || !this.DocumentModel.FieldsMap.ContainsKey(this.SourceFieldId))
                {
                    return null;
                }

                var parentId = this.DocumentModel.FieldsMap[this.SourceFieldId].ParentFieldId;
                if (this.DocumentModel.FieldValueChunks == null || !this.DocumentModel.FieldValueChunks.ContainsKey(parentId))
                {
                    return null;
                }

                var chunk = this.DocumentModel.FieldValueChunks[parentId];
                return chunk.ContainsKey(this.SourceFieldId) ? chunk[this.SourceFieldId] : null;
            }
        }

        /// <summary>
        /// Unlike CurrentFieldValue, this stores the value under FieldId and its parent, not under
        /// SourceFieldId. Missing chunk dictionaries are created on demand, and an existing value
        /// for the field is replaced, so each call yields a fresh empty value.
        /// </summary>
        protected FieldValue CreateFieldValue()
        {
            if (this.DocumentModel.FieldsMap == null)
            {
                throw new InvalidOperationException();
            }

            var parentId = this.DocumentModel.FieldsMap[this.FieldId].ParentFieldId;

            if (this.DocumentModel.FieldValueChunks == null)
            {
                this.DocumentModel.FieldValueChunks = new Dictionary<int, IDictionary<int, FieldValue>>();
            }

            if (!this.DocumentModel.FieldValueChunks.ContainsKey(parentId))
            {
                this.DocumentModel.FieldValueChunks[parentId] = new Dictionary<int, FieldValue>();
            }

            // The empty value is built from CurrentField, so this throws when FieldId is absent
            // from Fields, but only after any chunk dictionaries were created.
            var value = this.EmptyFieldValueFactory.CreateFieldValue(this.CurrentField);
            if (this.DocumentModel.FieldValueChunks[parentId].ContainsKey(this.FieldId))
            {
                this.DocumentModel.FieldValueChunks[parentId][this.FieldId] = value;
            }
            else
            {
                this.DocumentModel.FieldValueChunks[parentId].Add(this.FieldId, value);
            }

            return value;
        }

        /// <summary>
        /// AddRegion treats -1 as no limit on the number of regions.
        /// </summary>
        protected virtual int MaxRegions => this.CurrentField.MaxRegions;

        /// <summary>
        /// The base passes -1 to the region wrappers; subclasses override it.
        /// </summary>
        protected virtual int MaxRects => -1;

        public int FieldId { get; }

        /// <summary>
        /// Both paths come from GetParents, nearest parent first, so reversing them puts the roots
        /// first and compares the shared depth from the top down. The first level whose
        /// ChildFieldId differs decides: the element stays in context if either side has ChildIndex
        /// -1 or the two items have different Paths. Equal Paths with both indexed mean two copies
        /// of the same repeatable, so the element is rejected. For example, pivot under row 7 and
        /// element under row 8 of the same table give false. If no level differs, the result is
        /// true.
        /// </summary>
        private bool IsInContext(FieldMapItem[] pivotPath, FieldMapItem[] elementPath)
        {
            var pathLength = Math.Min(pivotPath.Length, elementPath.Length);

            var pivots = pivotPath.Reverse().Take(pathLength);
            var elements = elementPath.Reverse().Take(pathLength);
            var pairs = pivots.Zip(
                elements,
                (pivot, element) => new
                {
                    Pivot = pivot,
                    Element = element
                });

            foreach (var pair in pairs)
            {
                var elementItem = pair.Element;
                var pivotItem = pair.Pivot;
                if (elementItem.ChildFieldId != pivotItem.ChildFieldId)
                {
                    return pivotItem.ChildIndex == -1 || elementItem.ChildIndex == -1 ||
                           this.ItemsManager[elementItem.ChildFieldId].Path != this.ItemsManager[pivotItem.ChildFieldId].Path;
                }
            }

            return true;
        }

        /// <summary>
        /// Resolves a rule alias to one concrete item relative to the pivot. All items with the
        /// alias path are gathered and filtered to those compatible with the pivot's ancestry. The
        /// method then prefers items that share the pivot's branch, and otherwise falls back step
        /// by step to a repeatable, group or ancestor wrapper.
        /// </summary>
        public virtual IField Field(string name)
        {
            if (this.ScriptRule == null)
            {
                throw new ArgumentNullException(nameof(this.ScriptRule));
            }

            // The alias match ignores case. If two rule fields share an alias, SingleOrDefault
            // throws InvalidOperationException, and a null Fields list ends in the not-found error
            // below.
            var fieldInDescription = this.ScriptRule.Fields?.SingleOrDefault(x => string.Equals(x.Alias, name, StringComparison.InvariantCultureIgnoreCase));
            if (fieldInDescription == null)
            {
                throw new ScriptRuleException(new ArgumentException(Rules.ScriptFieldWithNameXNotFound.Replace("%0", name)), $"{nameof(IField)}.{nameof(this.Field)}(String _{nameof(name)})");
            }

            // The pivot's ancestor chain, nearest first, is what every candidate is compared
            // against.
            var pivot = this.DocumentModel.FieldsMap[this.ExecutionContext.PivotUniqueId];
            var pivotRepeatables = this.GetParents(pivot).ToArray();

            // These are every instance of the aliased field, one per copy of any repeatable that
            // contains it.
            var fields = this.ItemsManager.Items.Where(field => field.Path == fieldInDescription.FieldIdPath).ToArray();

            if (!fields.Any())
            {
                throw new ScriptRuleException(new ArgumentException(Rules.ScriptFieldWithNameXNotFound.Replace("%0", name)), $"{nameof(IField)}.{nameof(this.Field)}(String _{nameof(name)})");
            }

            // Each candidate is paired with its own ancestor chain and dropped when IsInContext
            // finds it under a different copy of a repeatable than the pivot.
            var fieldsWithRepeatables = fields.Select(field => new { Field = field, Repeatables = this.GetParents(this.DocumentModel.FieldsMap[field.RepresentableTreeId]).ToArray() })
                .Where(pair => this.IsInContext(pivotRepeatables, pair.Repeatables)).ToArray();

            // These are the candidates that are the pivot itself or have the pivot among their
            // ancestors.
            var repeatableOrSimilar = fieldsWithRepeatables.Where(r => r.Field.Id == this.ExecutionContext.PivotUniqueId || r.Repeatables.Any(rep => rep.ChildFieldId == this.ExecutionContext.PivotUniqueId)).ToArray();

            // Candidates whose whole ancestor chain is the root end of the pivot's chain, meaning
            // the pivot sits inside the candidate's branch.
            var suitableFields = fieldsWithRepeatables.Where(f => this.IsChildOf(pivotRepeatables, f.Repeatables, f.Field)).ToArray();
            // Fallbacks apply in order: the first repeatable candidate, then a plain first
            // candidate when the two nearest ancestors are not repeatable. Next comes a wrapper
            // over a repeatable parent, then a group container, then the pivot-related match, and
            // last a wrapper over the grandparent. First throws InvalidOperationException if the
            // context filter left no candidates.
            if (suitableFields.Length <= 0)
            {
                var repeatable = fieldsWithRepeatables.FirstOrDefault(f => this.IsRepeatable(f.Field.Id));
                if (repeatable != null)
                {
                    return this.CreateBaseField(repeatable.Field);
                }

                // A single pivot-related match supplies the chain; otherwise the first remaining
                // candidate does. Index 0 is the nearest parent and index 1 the grandparent.
                var repeatables = repeatableOrSimilar.Length == 1 ? repeatableOrSimilar[0].Repeatables : fieldsWithRepeatables.First().Repeatables;
                if (repeatables.Length < 2 || (!this.IsRepeatable(repeatables[1].ChildFieldId) && !this.IsRepeatable(repeatables[0].ChildFieldId)))
                {
                    return this.CreateBaseField(fieldsWithRepeatables.First().Field);
                }

                if (this.IsRepeatable(repeatables[0].ChildFieldId))
                {
                    // The repeatable parent is wrapped with all candidate ids as its children, so
                    // the script receives the whole set of copies instead of a single instance.
                    var firstRepeatable = this.ItemsManager.Items.First(f => f.Id == repeatables[0].ChildFieldId);
                    return this.CreateBaseField(
                        firstRepeatable,
                        fieldsWithRepeatables.Select(f => f.Field.Id).ToArray());
                }

                var group = fieldsWithRepeatables.FirstOrDefault(f => f.Field.Type == typeof(FieldContainer))?.Field;
                if (group != null)
                {
                    return this.CreateBaseField(group);
                }

                // This applies when exactly one candidate relates to the pivot and that
                // candidate's indexed parent is the pivot itself.
                if (repeatableOrSimilar.Length == 1 && repeatables[0].ChildIndex != -1 && repeatables[0].ChildFieldId == this.ExecutionContext.PivotUniqueId)
                {
                    return this.CreateBaseField(repeatableOrSimilar.Single().Field);
                }

                // Reached only when the grandparent is repeatable; it is wrapped with the
                // candidate ids as children.
                var field = this.ItemsManager.Items.First(f => f.Id == repeatables[1].ChildFieldId);
                return this.CreateBaseField(field, fieldsWithRepeatables.Select(f => f.Field.Id).ToArray());
            }

            // With suitable candidates, a single pivot-related match wins. Otherwise the deepest
            // chain wins, and OrderByDescending is stable, so ties go to the earliest item in
            // ItemsManager order.
            if (repeatableOrSimilar.Length == 1)
            {
                return this.CreateBaseField(repeatableOrSimilar[0].Field);
            }

            var maxPathField = suitableFields.OrderByDescending(f => f.Repeatables.Length).First();

            return this.CreateBaseField(maxPathField.Field);
        }

        /// <summary>
        /// Child ids are filled only for repeatable items; for others GetChildrenIds returns null.
        /// </summary>
        private BaseFieldItem CreateBaseField(Item field)
        {
            return this.CreateBaseField(field, this.GetChildrenIds(field.Id));
        }

        private BaseFieldItem CreateBaseField(Item field, int[] childrenIds)
        {
            return this.FieldItemFactory.CreateFieldItem(
                new FieldCreationParams
                {
                    FieldType = field.Type,
                    ExecutionBundle = this.ExecutionBundle,
                    UniqueId = field.Id,
                    ChildrenIds = childrenIds,
                });
        }

        /// <summary>
        /// Field throws ScriptRuleException for an unknown alias instead of returning null, so that
        /// exception propagates from here.
        /// </summary>
        public bool HasField(string name)
        {
            return this.Field(name) != null;
        }

        public IVARIANTArray GetLangs()
        {
            throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented), $"{nameof(IField)}.{nameof(this.GetLangs)}()");
        }

        public IFields Children => throw new ScriptRuleException(new NotSupportedException(Rules.CannotAccessFieldsNotSpecifiedInRuleSettings), $"{nameof(IField)}.get_{nameof(this.Children)}()");

        public virtual IFields Rows => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptObjectIsNotATable), $"{nameof(IField)}.get_{nameof(this.Rows)}()");

        public IField Cell(string columnName, int rowNum)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.CannotAccessFieldsNotSpecifiedInRuleSettings), $"{nameof(IField)}.{nameof(this.Cell)}(String _{nameof(columnName)}, Int32 _{nameof(rowNum)})");
        }

        /// <summary>
        /// A null name becomes empty, and Caption falls back to this name when the stored caption
        /// is null or empty.
        /// </summary>
        public virtual string Name => this.CurrentField.Name ?? string.Empty;

        public string FullName => this.Name;

        public virtual string Caption => !string.IsNullOrEmpty(this.CurrentField.Caption) ? this.CurrentField.Caption : this.FullName;

        /// <summary>
        /// Each setter runs CheckReadOnly first, so a read-only field is left untouched. It then
        /// writes the model and calls SetChanged.
        /// </summary>
        public virtual bool ReadOnlyInForm
        {
            get => this.CurrentField.IsReadonly;

            set
            {
                this.CheckReadOnly($"set_{nameof(this.ReadOnlyInForm)}(Boolean _readOnlyInForm)");
                this.CurrentField.IsReadonly = value;
                this.SetChanged();
            }
        }

        public virtual bool IsVisible
        {
            get => this.CurrentField.IsVisible;

            set
            {
                this.CheckReadOnly($"set_{nameof(this.IsVisible)}(Boolean _isVisible)");
                this.CurrentField.IsVisible = value;
                this.SetChanged();
            }
        }

        public virtual bool IsSegment
        {
            get => this.CurrentField.IsSegment;

            set
            {
                this.CheckReadOnly($"set_{nameof(this.IsSegment)}(Boolean _{nameof(this.IsSegment)})");
                this.CurrentField.IsSegment = value;
                this.SetChanged();
            }
        }

        /// <summary>
        /// A field reports an error only while the pivot's error is set and the field is not in the
        /// exemption set. Setting true removes the exemption and setting false adds it; neither
        /// changes Error.HasError nor calls SetChanged.
        /// </summary>
        public virtual bool HasRuleError
        {
            get => this.Error.HasError && !this.Error.FieldIdsWithoutError.Contains(this.FieldId);

            set
            {
                this.CheckReadOnly($"set_{nameof(this.HasRuleError)}(Boolean _hasRuleError)");
                if (value)
                {
                    this.Error.FieldIdsWithoutError.Remove(this.FieldId);
                }
                else
                {
                    this.Error.FieldIdsWithoutError.Add(this.FieldId);
                }
            }
        }

        /// <summary>
        /// FieldId -1 short-circuits to NotDefined without touching CurrentField, which would throw
        /// for that id.
        /// </summary>
        public virtual TExportFieldType Type => this.FieldId != -1 ? Helpers.GetFieldType(this.CurrentField, this.DocumentModel) : TExportFieldType.EFT_NotDefined;

        /// <summary>
        /// The base Text is empty, so Value reads as an empty string unless a subclass overrides
        /// Text.
        /// </summary>
        public virtual object Value
        {
            get => this.Text;

            set => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptFieldDoesNotHaveValue.Replace("%0", this.FullName)), $"{nameof(IField)}.set_{nameof(this.Value)}(Object _value)");
        }

        public virtual string Text
        {
            get => string.Empty;

            set => throw new ScriptRuleException(new NotSupportedException(Rules.NotImplementedInCurrentVersion), $"{nameof(IField)}.set_{nameof(this.Text)}(String _text)");
        }

        public virtual ICharactersParams Symbols => default;

        public virtual bool IsVerified
        {
            get => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptFieldDoesNotHaveValue.Replace("%0", this.FullName)), $"{nameof(IField)}.get_{nameof(this.IsVerified)}()");

            set => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptFieldDoesNotHaveValue.Replace("%0", this.FullName)), $"{nameof(IField)}.set_{nameof(this.IsVerified)}(Boolean _isVerified)");
        }

        public virtual bool NeedVerification
        {
            get => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptFieldDoesNotHaveValue.Replace("%0", this.FullName)), $"{nameof(IField)}.get_{nameof(this.NeedVerification)}()");

            set => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptFieldDoesNotHaveValue.Replace("%0", this.FullName)), $"{nameof(IField)}.set_{nameof(this.NeedVerification)}(Boolean _needVerification)");
        }

        public virtual bool IsSuspicious => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptFieldDoesNotHaveValue.Replace("%0", this.FullName)), $"{nameof(IField)}.get_{nameof(this.IsSuspicious)}()");

        /// <summary>
        /// This checks regions mapped to FieldId and counts the field as matched when any of them
        /// has a status other than NotRecognized. A null map means not matched.
        /// </summary>
        public bool IsMatched
        {
            get
            {
                var fieldRegionsMap = this.DocumentModel.FieldRegionsMap;
                if (fieldRegionsMap == null)
                {
                    return false;
                }

                return fieldRegionsMap.Any(fr => fr.FieldId == this.FieldId && this.DocumentModel.Regions[fr.RegionId].Status != RegionStatus.NotRecognized);
            }
        }

        /// <summary>
        /// A null errors map means valid. Otherwise any error of type FormatError linked to this
        /// field makes it invalid, while other error types are ignored.
        /// </summary>
        public bool IsValid
        {
            get
            {
                var fieldErrorsMap = this.DocumentModel.FieldErrorsMap;
                if (fieldErrorsMap == null)
                {
                    return true;
                }

                return fieldErrorsMap.All(x => x.FieldId != this.FieldId || this.DocumentModel.Errors[x.ErrorId].Type != ErrorType.FormatError);
            }
        }

        public virtual string SuspiciousSymbols => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptFieldDoesNotHaveValue.Replace("%0", this.FullName)), $"{nameof(IField)}.get_{nameof(this.SuspiciousSymbols)}()");

        public virtual bool IsCertain
        {
            get => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptFieldDoesNotHaveValue.Replace("%0", this.FullName)), $"{nameof(IField)}.get_{nameof(this.IsCertain)}()");

            set => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptFieldDoesNotHaveValue.Replace("%0", this.FullName)), $"{nameof(IField)}.set_{nameof(this.IsCertain)}(Boolean _isCertain)");
        }

        /// <summary>
        /// Whether a field is writable comes from the script rule settings for the field's template
        /// path, not from IsReadonly, which only drives ReadOnlyInForm.
        /// </summary>
        public virtual bool ReadOnly =>
            Helpers.IsReadOnlyField(this.ScriptRule, this.CurrentField.FieldIdTemplatePath);

        public bool IsExportable => this.CurrentField.IsExportable;

        public bool IsIndexed => this.CurrentField.IsIndexed;

        public virtual void Suggest(object suggestValue)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.ScriptFieldCanNotContaineSuggests.Replace("%0", this.FullName)), $"{nameof(IField)}.{nameof(this.Suggest)}(Object _{nameof(suggestValue)})");
        }

        public void CheckRules()
        {
            throw new ScriptRuleException(new NotImplementedException(), $"{nameof(IField)}.{nameof(this.CheckRules)}()", true);
        }

        public virtual IFields Items => null;

        /// <summary>
        /// This follows SourceFieldId links until it reaches a field with no positive link or an id
        /// missing from Fields. For 30 to 20 to 10, where 10 has 0, the result is 10; an unknown
        /// FieldId returns itself.
        /// </summary>
        protected int SourceFieldId
        {
            get
            {
                var elementId = this.FieldId;
                while (this.DocumentModel.Fields.ContainsKey(elementId) && this.DocumentModel.Fields[elementId].SourceFieldId > 0)
                {
                    elementId = this.DocumentModel.Fields[elementId].SourceFieldId;
                }

                return elementId;
            }
        }

        /// <summary>
        /// Ids added during this run are already reported as added, so they are not also listed as
        /// changed.
        /// </summary>
        protected void SetChanged()
        {
            if (!this.StructureChanges.FieldsChanges.AddedElementsIds.Contains(this.FieldId))
            {
                this.StructureChanges.FieldsChanges.ChangedElementsIds.Add(this.FieldId);
            }
        }

        /// <summary>
        /// New error ids are negative, one below the smallest existing key and clamped to at most
        /// -1. Keys {3, 8} give -1, and keys {-4, -1, 5} give -5, so the ids stay apart from
        /// existing positive keys.
        /// </summary>
        protected void SetError(ErrorType errorType, string message)
        {
            var errorId = this.DocumentModel.Errors.Any() == true ? this.DocumentModel.Errors.Keys.Min() - 1 : -1;
            errorId = errorId >= 0 ? -1 : errorId;
            this.DocumentModel.Errors.Add(errorId, new FieldError
            {
                Id = errorId,
                Type = errorType,
                Message = message,
                Severity = ErrorSeverity.Error,
                RuleId = this.ExecutionContext.CommonExecutionContext.ScriptRule.Id
            });

            // The map is an array, so linking the error copies it with one extra entry at
            // FieldOrder 0.
            var fieldErrorsMapList = (this.DocumentModel.FieldErrorsMap ?? Array.Empty<FieldErrorMapItem>())
                .Concat(new[] { new FieldErrorMapItem { FieldId = this.FieldId, ErrorId = errorId, FieldOrder = 0 } });
            this.DocumentModel.FieldErrorsMap = fieldErrorsMapList.ToArray();

            this.SetChanged();
        }

        /// <summary>
        /// This deletes errors of the given type that are linked to this field. Those errors are
        /// removed from Errors entirely, and every map entry pointing to them goes too, including
        /// links from other fields. SetChanged runs even when nothing matched.
        /// </summary>
        protected void RemoveErrors(ErrorType errorType)
        {
            var allErrorsIdsWithRequestedErrorType =
                this.DocumentModel.Errors.Where(pair => pair.Value.Type == errorType).Select(pair => pair.Key);
            var allErrorIdsForCurrentField = this.DocumentModel.FieldErrorsMap
                ?.Where(err => err.FieldId == this.FieldId).Select(err => err.ErrorId) ?? Enumerable.Empty<int>();

            var errorsToDelete = allErrorsIdsWithRequestedErrorType.Intersect(allErrorIdsForCurrentField).ToArray();

            foreach (var errorId in errorsToDelete)
            {
                this.DocumentModel.Errors.Remove(errorId);
            }

            this.DocumentModel.FieldErrorsMap = this.DocumentModel.FieldErrorsMap
                ?.Where(mapItem => !errorsToDelete.Contains(mapItem.ErrorId)).ToArray();
            this.SetChanged();
        }

        /// <summary>
        /// This walks ParentFieldId links up to the root, which has parent -1. It yields ancestors
        /// nearest first without the item itself, lazily, so each enumeration walks the map again.
        /// </summary>
        private IEnumerable<FieldMapItem> GetParents(FieldMapItem item)
        {
            while (item.ParentFieldId != -1)
            {
                item = this.DocumentModel.FieldsMap[item.ParentFieldId];
                yield return item;
            }
        }

        /// <summary>
        /// Here supposedChild is the pivot's chain and supposedParent the candidate's chain, both
        /// nearest first. The candidate's chain must equal the root end of the pivot's chain. A
        /// leaf candidate then qualifies. A container must also be the pivot's ancestor one level
        /// below the shared part. For pivot chain [A, B, C] and container B with chain [C],
        /// difference is 2 and supposedChild[1] is B, so the result is true.
        /// </summary>
        private bool IsChildOf(FieldMapItem[] supposedChild, FieldMapItem[] supposedParent, Item parentField)
        {
            if (supposedParent == null || supposedChild == null)
            {
                return false;
            }

            if (supposedParent.Length > supposedChild.Length)
            {
                return false;
            }

            var difference = supposedChild.Length - supposedParent.Length;

            for (var i = supposedParent.Length - 1; i >= 0; i--)
            {
                if (supposedParent[i].ChildFieldId != supposedChild[i + difference].ChildFieldId)
                {
                    return false;
                }
            }

            if (!this.CanHaveChildren(parentField.Id))
            {
                return true;
            }

            // A container whose chain is exactly the pivot's chain is a sibling branch, not an
            // ancestor.
            if (difference == 0)
            {
                return false;
            }

            return supposedChild[difference - 1].ChildFieldId == parentField.Id;
        }

        /// <summary>
        /// Returns the direct children from FieldsMap, and only for repeatables; other fields get
        /// null.
        /// </summary>
        private int[] GetChildrenIds(int fieldId)
        {
            if (!this.IsRepeatable(fieldId))
            {
                return null;
            }

            return this.DocumentModel.FieldsMap.Values.Where(fim => fim.ParentFieldId == fieldId).Select(fim => fim.ChildFieldId).ToArray();
        }

        /// <summary>
        /// Repeatables count as containers too, so IsChildOf requires them to lie on the pivot's
        /// ancestor path.
        /// </summary>
        private bool CanHaveChildren(int fieldId)
        {
            if (!this.DocumentModel.Fields.ContainsKey(fieldId))
            {
                return false;
            }

            var field = this.DocumentModel.Fields[fieldId];
            return field.FieldType == FieldType.GroupParent
                   || field.FieldType == FieldType.TableRow
                   || field.FieldType == FieldType.Section
                   || this.IsRepeatable(fieldId);
        }

        private bool IsRepeatable(int fieldId)
        {
            if (!this.DocumentModel.Fields.ContainsKey(fieldId))
            {
                return false;
            }

            var field = this.DocumentModel.Fields[fieldId];
            return field.FieldType == FieldType.RepeatableFieldParent
                   || field.FieldType == FieldType.RepeatableGroupParent
                   || field.FieldType == FieldType.Table
                   || field.FieldType == FieldType.SectionsGroup;
        }

        /// <summary>
        /// Every mutating member calls this before changing anything, and the message names the
        /// field by FullName.
        /// </summary>
        protected void CheckReadOnly(string propertySignature)
        {
            if (this.ReadOnly)
            {
                throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyField.Replace("%0", this.FullName)), $"{nameof(IField)}.{propertySignature}");
            }
        }

        /// <summary>
        /// Regions are looked up by SourceFieldId, so a field linked to a source shows the source's
        /// regions. A new wrapper is built on each access.
        /// </summary>
        public virtual IFieldRegions Regions => new FieldRegions(
            this.ExecutionBundle,
            (this.DocumentModel.FieldRegionsMap ?? Array.Empty<FieldRegionMapItem>()).Where(frm => frm.FieldId == this.SourceFieldId).Select(fieldRegion => fieldRegion.RegionId),
            this.MaxRects,
            this.ReadOnly);

        /// <summary>
        /// The order is read-only check, region limit, rectangle parse, then creating the region,
        /// linking it to FieldId and recording it as added. A failure at any check leaves the
        /// document unchanged. The new link uses FieldId while Regions filters by SourceFieldId,
        /// and the two agree only for a field with no source link.
        /// </summary>
        public virtual IFieldRegion AddRegion(object page, string rect)
        {
            this.CheckReadOnly($"{nameof(IField)}.{nameof(this.AddRegion)}(Object _page, String _rect)");

            // Count is taken from a freshly built Regions, so regions added earlier in the same
            // run are included.
            if (this.MaxRegions != -1 && this.Regions.Count >= this.MaxRegions)
            {
                throw new ScriptRuleException(
                    new InvalidOperationException(Rules.MaxRegionCountReached),
                    $"{nameof(IField)}.{nameof(this.AddRegion)}(Object _page, String _rect)");
            }

            // Rect text that Rectangle.TryParse rejects becomes a ScriptRuleException wrapping
            // ArgumentException.
            if (!Rectangle.TryParse(rect, out var rectangle))
            {
                throw new ScriptRuleException(new ArgumentException(), $"{nameof(IField)}.{nameof(this.AddRegion)}(Object _page, String _rect)", true);
            }

            var region = this.CreateRegion(page, rectangle);
            this.DocumentModel.Regions.Add(region.Id, region);

            this.DocumentModel.FieldRegionsMap = (this.DocumentModel.FieldRegionsMap ?? Array.Empty<FieldRegionMapItem>()).Concat(new[]
            {
                new FieldRegionMapItem
                {
                    FieldId = this.FieldId,
                    RegionId = region.Id
                }
            }).ToArray();
            this.StructureChanges.RegionsChanges.AddedElementsIds.Add(region.Id);

            return new FieldRegion(this.ExecutionBundle, region.Id, this.MaxRects, this.ReadOnly);
        }

        /// <summary>
        /// The page must be an ExternalContext.Page: another type throws InvalidCastException, and
        /// null fails on PageId. The region starts new, visible and not recognized, with one
        /// rectangle.
        /// </summary>
        protected virtual Region CreateRegion(
            object page,
            Rectangle rectangle)
        {
            var result = new Region();

            result.IsNew = true;
            result.IsVisible = true;
            result.PageId = ((ExternalContext.Page)page).PageId;
            result.Status = RegionStatus.NotRecognized;
            result.Type = RegionType.TextRegion;
            result.Coordinates = new[] { rectangle };
            result.OriginalId = null;
            // Ids come from the run-wide counter, so regions made by different wrappers in one run
            // do not collide.
            result.Id = this.ExecutionContext.CommonExecutionContext.GetNextId();

            return result;
        }
    }
}
