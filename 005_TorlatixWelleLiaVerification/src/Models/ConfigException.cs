/*
 * Exception for configuration errors, with the standard message, inner-exception and serialization
 * constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Torlatix.WelleLia.Verification.Models
{
	[Serializable]
	public sealed class ConfigException : Exception
	{
		public ConfigException()
		{
		}

		public ConfigException(string message) : base(message)
		{
		}

		public ConfigException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Used only when a serialized instance is restored.
		/// </summary>
		private ConfigException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
