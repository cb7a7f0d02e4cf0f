/*
 * Wraps a list of field ids as a script-visible field collection. Construction looks up each id in
 * the ItemsManager to get its type and unique id, then has the field item factory build the
 * matching item, so all items exist before the collection is used. Indexing and counting work on
 * that fixed list, and the collection exposes no working way to add or delete fields.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.ScriptRules;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Autofac;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    public class Fields : TORLATIX.WelleLia.IFields, IEnumerable
    {
        protected ExecutionBundle ExecutionBundle;
        protected IFieldItemFactory FieldItemFactory;
        /// <summary>
        /// Filled once in the constructor, in the same order as the ids given.
        /// </summary>
        protected readonly List<BaseFieldItem> InnerFields;
        protected Models.Document.Document Document => ExecutionBundle.ExecutionContext.CommonExecutionContext.ScriptRulesResult.Document;

        public Fields(ExecutionBundle executionBundle, IEnumerable<int> fieldsIds)
        {
            ExecutionBundle = executionBundle;
            FieldItemFactory = executionBundle.Scope.Resolve<IFieldItemFactory>();
            // ToList forces the factory to run for every id now, so an unknown id or unmapped type
            // fails at construction rather than on access.
            InnerFields = fieldsIds.Select(id =>
                {
                    var item = executionBundle.Scope.Resolve<ItemsManager>()[id];

                    return FieldItemFactory.CreateFieldItem(new FieldCreationParams
                    {
                        FieldType = item.Type,
                        ExecutionBundle = ExecutionBundle,
                        UniqueId = item.Id,
                    });
                })
                .ToList();
        }

        IEnumerator IEnumerable.GetEnumerator() => InnerFields.GetEnumerator();

        public TORLATIX.WelleLia.IField AddNew(int insertAt)
        {
            throw new ScriptRuleException(new System.NotImplementedException(), "IFields.AddNew(Int32 _insertAt)", true);
        }

        public void Delete(object what)
        {
            throw new ScriptRuleException(new System.NotImplementedException(), "IFields.Delete(Object _what)", true);
        }

        public TORLATIX.WelleLia.IField this[int index]
        {
            get
            {
                // Valid indexes are 0 to Count minus one; e.g. with 3 fields, index 3 raises the
                // script exception.
                if (index >= 0 && index < Count)
                {
                    return InnerFields.ElementAt(index);
                }

                throw new ScriptRuleException(new System.IndexOutOfRangeException(Verification.App_GlobalResources.Rules.ScriptIndexOutOfTheRange), "IFieldRegions.get_Item(Int32 _index)");
            }
        }

        public int Count => InnerFields.Count;

        IEnumerator TORLATIX.WelleLia.IFields.GetEnumerator() => InnerFields.GetEnumerator();
    }
}
