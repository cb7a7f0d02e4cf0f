using System;
using System.Text;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    /// <summary>
    /// Builds script statements that hand server values to the browser client.
    /// </summary>
    public static class JavaScriptUtils
    {
        /// <summary>
        /// Appends "name = value;", the value written by the serializer; with declare set, the
        /// statement declares the name with var.
        /// </summary>
        public static StringBuilder BuildScriptVariable(StringBuilder script, string name, object value, bool declare,
            Action<object, StringBuilder> serializer)
        {
            if (declare)
                script.Append("var ");
            script.Append(name).Append(" = ");
            serializer(value, script);
            return script.Append(";");
        }

        /// <summary>
        /// Appends the members of an enum as an object of name/value pairs, named by the prefix and
        /// the enum type name, e.g. FC.StationType = {"WebCapture":11,...};
        /// </summary>
        public static StringBuilder BuildEnum(StringBuilder script, Type enumType, string prefix, bool declare)
        {
            if (declare)
                script.Append("var ");
            script.Append(prefix).Append(enumType.Name).Append(" = {");
            var names = Enum.GetNames(enumType);
            for (var i = 0; i < names.Length; i++)
            {
                if (i > 0)
                    script.Append(",");
                script.Append("\"").Append(names[i]).Append("\":")
                    .Append(Convert.ToInt64(Enum.Parse(enumType, names[i])));
            }
            return script.Append("};");
        }
    }
}
