/*
 * Presents a single variant of a choice field as a yes/no field. The item is bound to the parent
 * choice field, while the variant's own id is kept in VariantFieldId. Reading the value checks
 * whether that id is in the choice value's SelectedValues. Writing the value adds or removes the
 * id and marks the field changed. Regions, rectangle limits and read-only state are narrowed to
 * this variant: only VariantRegion entries tagged with the variant's OriginalId count as its
 * regions.
 */
#region Using Directives

using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Helpers;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using System;
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document.Regions;
using RegionStatus = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.RegionStatus;

#endregion

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    [DocumentFieldType(typeof(ChoiceVariant))]
    public class SelectElementFieldItem : SelectFieldItem
    {
        /// <summary>
        /// Single throws unless exactly one variant of the parent field has this id.
        /// </summary>
        protected ChoiceVariant ChoiceVariant =>
            CurrentChoiceField.Variants.Single(variant => variant.UniqueId == VariantFieldId);

        public int VariantFieldId { get; }

        /// <summary>
        /// The incoming UniqueId is a variant id. The base class receives the id of the choice
        /// field that owns that variant, and an ArgumentException is thrown if no choice field
        /// contains it.
        /// </summary>
        public SelectElementFieldItem(FieldCreationParams creationParams) : base(
            new FieldCreationParams
            {
                ExecutionBundle = creationParams.ExecutionBundle,
                UniqueId = (GetChoiceField(creationParams.ExecutionBundle, creationParams.UniqueId) ??
                           throw new ArgumentException(WrongItemTypeMessage, nameof(creationParams))).UniqueId
            })
        {
            VariantFieldId = creationParams.UniqueId;
        }

        public override string Text
        {
            get => (bool)Value ? "Yes" : "No";
            set => throw new ScriptRuleException(new NotSupportedException(Rules.NotImplementedInCurrentVersion), "IField.set_Text(String _text)");
        }

        public override object Value
        {
            // False when there is no field value or no selection list yet.
            get => CurrentChoiceFieldValue?.SelectedValues?.Contains(VariantFieldId) == true;
            set
            {
                CheckReadOnly("IField.set_Value(Object _value)");

                // Any value that is not a bool counts as a request to select; for example, setting
                // "x" or 1 selects the variant, and only false deselects it.
                var selectValue = !(value is bool) || (bool)value;
                if (CurrentChoiceFieldValue == null)
                    CreateFieldValue();
                var containsValue = CurrentChoiceFieldValue.SelectedValues?.Contains(VariantFieldId) == true;
                // Already in the requested state, so it returns without touching SelectedValues or
                // calling SetChanged.
                if ((selectValue && containsValue) || (!selectValue && !containsValue))
                    return;

                // Deselecting is reached only when the id is present, so SelectedValues is
                // non-null there; selecting starts from an empty list when none exists.
                CurrentChoiceFieldValue.SelectedValues = selectValue
                    ? (CurrentChoiceFieldValue.SelectedValues ?? Enumerable.Empty<int>()).Concat(new[] { VariantFieldId }).ToArray()
                    : CurrentChoiceFieldValue.SelectedValues.Where(selVal => selVal != VariantFieldId).ToArray();
                SetChanged();
            }
        }

        public override string Name => ChoiceVariant.Name;

        public override string Caption => ChoiceVariant.Caption;

        public override TExportFieldType Type => TExportFieldType.EFT_MultiString;

        /// <summary>
        /// The page object must be an ExternalContext.Page, or the cast throws. The new region gets
        /// a fresh id from the shared context and is linked to the variant through its OriginalId.
        /// </summary>
        protected override Region CreateRegion(object page, Models.Document.Rectangle rectangle)
        {
            var resultRegion = new Models.Document.Regions.VariantRegion
            {
                IsNew = true,
                IsVisible = true,
                IsLocked = false,
                PageId = ((ExternalContext.Page)page).PageId,
                Status = RegionStatus.NotRecognized,
                Type = RegionType.VariantRegion,
                Coordinates = new[] { rectangle },
                OriginalId = null,
                Id = ExecutionContext.CommonExecutionContext.GetNextId(),
                VariantId = ChoiceVariant.OriginalId
            };

            return resultRegion;
        }

        /// <summary>
        /// Takes the map entries of the parent choice field, treating a missing map as empty, and
        /// joins them to VariantRegion regions by id. It then keeps only the regions whose
        /// VariantId equals this variant's OriginalId, so sibling variants' regions are excluded.
        /// </summary>
        public override IFieldRegions Regions => new FieldRegions(ExecutionBundle, (DocumentModel.FieldRegionsMap ?? Array.Empty<FieldRegionMapItem>()).Where(frm => frm.FieldId == FieldId)
            .Join(DocumentModel.Regions.Values.OfType<Models.Document.Regions.VariantRegion>(),
                fieldRegion => fieldRegion.RegionId, region => region.Id,
                (fieldRegion, region) => new { RegionId = region.Id, VariantOriginalId = region.VariantId })
            .Where(pair => pair.VariantOriginalId == ChoiceVariant.OriginalId).Select(fieldRegion => fieldRegion.RegionId), MaxRects, ReadOnly);

        protected override int MaxRegions => 1;

        protected override int MaxRects => 1;

        /// <summary>
        /// Read-only is decided by the variant item's own path, not the parent field's.
        /// </summary>
        public override bool ReadOnly => Helpers.Helpers.IsReadOnlyField(ScriptRule, ItemsManager[ChoiceVariant.UniqueId].Path);

        /// <summary>
        /// Scans every document field and returns the first ChoiceField that has a variant with
        /// this id, or null when none does.
        /// </summary>
        private static ChoiceField GetChoiceField(ExecutionBundle executionBundle, int variantFieldId)
        {
            return executionBundle.ExecutionContext.CommonExecutionContext.ScriptRulesResult.Document.Fields
                .Where(pair => pair.Value is ChoiceField).Select(pair => (ChoiceField)pair.Value)
                .FirstOrDefault(choice => choice.Variants.Any(variant => variant.UniqueId == variantFieldId));
        }
    }
}
