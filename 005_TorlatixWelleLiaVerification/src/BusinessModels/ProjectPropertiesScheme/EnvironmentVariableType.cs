using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.ProjectPropertiesScheme
{
    /// <summary>
    /// Parameter type.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:projectProperties")]
    public enum EnvironmentVariableType
    {
        /// <summary>
        /// ADO Connection string
        /// </summary>
        ADOConnectionString,

        /// <summary>
        /// String
        /// </summary>
        String,
    }
}
