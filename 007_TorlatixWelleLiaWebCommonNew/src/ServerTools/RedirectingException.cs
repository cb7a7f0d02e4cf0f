/*
 * An exception that carries a message and, optionally, a URL for redirecting the user, which code
 * catching it can read from RedirectUrl.
 */
using System;
using System.Runtime.Serialization;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
	/// <summary>
	/// The exception, which can redicrect a user to specified URL address.
	/// </summary>
	[Serializable()]
	public sealed class RedirectingException : Exception
	{
		public RedirectingException() : base() { }

		public RedirectingException( string message ) : base( message ) { }

		public RedirectingException( string message, Exception innerException ) : base( message, innerException ) { }

		/// <summary>
		/// Only this constructor sets RedirectUrl; the other constructors leave it null unless it
		/// is assigned afterwards.
		/// </summary>
		public RedirectingException( string message, string redirectUrl ) : base( message )
		{
			RedirectUrl = redirectUrl;
		}

		private RedirectingException(SerializationInfo serializationInfo, StreamingContext context) : base(serializationInfo, context) { }

		public string RedirectUrl { get; set; }
	}
}
