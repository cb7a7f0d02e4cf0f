/*
 * Builds script-facing field items by field type, using a lookup table built once, at
 * construction, from the assembly that holds BaseFieldItem. Each type deriving from BaseFieldItem
 * adds one entry per DocumentFieldType attribute it carries. CreateFieldItem only picks the entry
 * for the requested type and invokes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    public class FieldItemFactory : IFieldItemFactory
    {
        private readonly Dictionary<Type, Func<FieldCreationParams, BaseFieldItem>> _typesMapping;

        public FieldItemFactory()
        {
            _typesMapping = typeof(BaseFieldItem)
                .Assembly.GetTypes()
                .Where(type => typeof(BaseFieldItem).IsAssignableFrom(type))
                .SelectMany(type => type.GetCustomAttributes<DocumentFieldTypeAttribute>().Select(attr => new {Type = type, Attr = attr}))
                .ToDictionary(pair => pair.Attr.DocumentFieldType, pair => CreateConstructor(pair.Type).Compile());
        }

        public BaseFieldItem CreateFieldItem(FieldCreationParams creationParams)
        {
            if (_typesMapping.ContainsKey(creationParams.FieldType))
            {
                // Unmapped types fall through to the exception below, which reports the type's
                // full name.
                return _typesMapping[creationParams.FieldType].Invoke(creationParams);
            }

            throw new InvalidOperationException("No constructor for type " + creationParams.FieldType.FullName);
        }

        /// <summary>
        /// Compiles to a delegate equivalent to p =&gt; new T(p), e.g. p =&gt; new
        /// FieldItemsCollection(p), and throws if T has no constructor taking FieldCreationParams.
        /// </summary>
        private static Expression<Func<FieldCreationParams, BaseFieldItem>> CreateConstructor(Type type)
        {
            ParameterExpression creationParamsParameterExpression = Expression.Parameter(typeof(FieldCreationParams));

            var constructor = type.GetConstructor(new[] { typeof(FieldCreationParams) });

            if (constructor == null)
            {
                throw new InvalidOperationException("Type doesn't have desirable constructor");
            }

            return Expression.Lambda<Func<FieldCreationParams, BaseFieldItem>>(
                Expression.New(constructor, creationParamsParameterExpression),
                creationParamsParameterExpression);
        }
    }
}
