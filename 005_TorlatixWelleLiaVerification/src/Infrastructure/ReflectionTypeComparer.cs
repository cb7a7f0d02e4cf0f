/*
 * Shallow equality check that compares two objects property by property through reflection, with
 * named properties excluded.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    public static class ReflectionTypeComparer
    {
        public static bool PublicInstancePropertiesEqual<T>(this T self, T to, params string[] ignore) where T : class
        {
            // Two nulls count as equal; a single null never equals a non-null object.
            if (self == null || to == null)
            {
                return self == to;
            }

            var type = typeof(T);
            var ignoreList = new List<string>(ignore);
            // Compares only public, non-indexed instance properties of the declared type T that
            // are not ignored and whose type is simple or implements IEquatable<>. A pair differs
            // when it is neither reference-equal nor Equals-equal, and any difference gives false.
            // Example: A=1, B="x" against A=1, B="y" differs on B, so the result is false unless
            // "B" is passed in ignore.
            return !(from pi in type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                     where !ignoreList.Contains(pi.Name) && 
                            (pi.GetUnderlyingType().IsSimpleType() || pi.GetUnderlyingType().GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEquatable<>))) &&
                     pi.GetIndexParameters().Length == 0
                 let selfValue = type.GetProperty(pi.Name).GetValue(self, null)
                 let toValue = type.GetProperty(pi.Name).GetValue(to, null)
                     where selfValue != toValue && (selfValue == null || !selfValue.Equals(toValue))
                 select selfValue).Any();
        }
    }
}
