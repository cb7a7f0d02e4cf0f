/*
 * Wraps a sequence of region ids as an indexable, countable collection of FieldRegion objects for
 * scripts. The ids are enumerated once at construction, so a lazy query passed in is evaluated
 * only then. Every region shares the same bundle, rect limit and read-only flag.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    public class FieldRegions : TORLATIX.WelleLia.IFieldRegions, IEnumerable
    {
        protected ExecutionContext ExecutionContext => ExecutionBundle.ExecutionContext;
        protected ExecutionBundle ExecutionBundle { get; }
        protected FieldRegion[] InnerRegions { get; }

        public FieldRegions(ExecutionBundle executionBundle, IEnumerable<int> regionIds, int maxRects, bool isReadOnly)
        {
            ExecutionBundle = executionBundle;
            // A null id sequence leaves InnerRegions null, which Count reports as zero.
            InnerRegions = regionIds?
                .Select(regionId => new FieldRegion(ExecutionBundle, regionId, maxRects, isReadOnly))
                .ToArray();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return InnerRegions.GetEnumerator();
        }

        public TORLATIX.WelleLia.IFieldRegion this[int index]
        {
            get
            {
                // Valid indexes run from 0 to Count minus one; anything else, including any index
                // on an empty collection, raises a script exception.
                if (index >= 0 && index < Count)
                {
                    return InnerRegions[index];
                }

                throw new ScriptRuleException(new System.IndexOutOfRangeException(Verification.App_GlobalResources.Rules.ScriptIndexOutOfTheRange), "IFieldRegions.get_Item(Int32 _index)");
            }
        }

        public int Count => InnerRegions?.Length ?? 0;

        IEnumerator TORLATIX.WelleLia.IFieldRegions.GetEnumerator()
        {
            return InnerRegions.GetEnumerator();
        }
    }
}
