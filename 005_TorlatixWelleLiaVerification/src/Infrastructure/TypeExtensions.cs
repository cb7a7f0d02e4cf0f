/*
 * Reflection helpers for classifying members. One decides whether a type counts as simple, and the
 * other reads the type that a field, property, method or event carries.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    public static class TypeExtensions
    {
        /// <summary>
        /// Determine whether the type is simple (String, Decimal, DateTime, etc) 
        /// or complex (i.e. custom class with public properties and methods).
        /// </summary>
        /// <see cref="http://stackoverflow.com/questions/2442534/how-to-test-if-type-is-primitive"/>
        public static bool IsSimpleType(this Type type)
        {
            // Any value type, including enums, nullable structs and custom structs, qualifies
            // through IsValueType, so String is the only listed type that needs the list to pass.
            return
                type.IsValueType ||
                type.IsPrimitive ||
                new Type[] {
                typeof(String),
                typeof(Decimal),
                typeof(DateTime),
                typeof(DateTimeOffset),
                typeof(TimeSpan),
                typeof(Guid)
                }.Contains(type) ||
                Convert.GetTypeCode(type) != TypeCode.Object;
        }

        public static Type GetUnderlyingType(this MemberInfo member)
        {
            // Gives the handler delegate type for events, the field type, the method's return type
            // or the property type; constructors, nested types and other member kinds throw
            // ArgumentException.
            switch (member.MemberType)
            {
                case MemberTypes.Event:
                    return ((EventInfo)member).EventHandlerType;
                case MemberTypes.Field:
                    return ((FieldInfo)member).FieldType;
                case MemberTypes.Method:
                    return ((MethodInfo)member).ReturnType;
                case MemberTypes.Property:
                    return ((PropertyInfo)member).PropertyType;
                default:
                    throw new ArgumentException
                    (
                     "Input MemberInfo must be if type EventInfo, FieldInfo, MethodInfo, or PropertyInfo"
                    );
            }
        }
    }
}
