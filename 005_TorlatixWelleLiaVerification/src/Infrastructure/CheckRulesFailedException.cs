/*
 * Declares an exception type with no state of its own; each constructor passes its message and
 * inner exception straight to the base Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    public class CheckRulesFailedException : Exception
    {
        public CheckRulesFailedException()
        {
        }

        public CheckRulesFailedException(string message) : base(message)
        {
        }

        public CheckRulesFailedException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds the message and inner exception from SerializationInfo, as formatter-based
        /// runtime serialization expects.
        /// </summary>
        protected CheckRulesFailedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
