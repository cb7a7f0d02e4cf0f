/*
 * Declares a second Exception subclass built the same way, adding no members; callers can tell it
 * apart only by its type and message.
 */
using System;
using System.Runtime.Serialization;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    public class FieldRestrictionsException : Exception
    {
        public FieldRestrictionsException()
        {
        }

        public FieldRestrictionsException(string message) : base(message)
        {
        }

        public FieldRestrictionsException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Lets formatter-based serialization restore the base Exception data when deserializing.
        /// </summary>
        protected FieldRestrictionsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
