/*
 * Defines a sealed, serializable exception that can carry a redirect URL string alongside its
 * message for the code that catches it.
 */
using System;
using System.Runtime.Serialization;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	[Serializable]
	public sealed class RedirectingException: Exception
	{
		public RedirectingException() : base() {}
		public RedirectingException( string message ) : base( message ) {}
		public RedirectingException( string message, Exception innerException ) : base( message, innerException ) {}
		public RedirectingException( string message, string redirectUrl ) : base( message ) { RedirectUrl = redirectUrl; }
		/// <summary>
		/// Used by the serialization runtime to rebuild the exception from SerializationInfo.
		/// </summary>
		private RedirectingException( SerializationInfo serializationInfo, StreamingContext context ) : base( serializationInfo, context ) {}
		
		/// <summary>
		/// Null unless set through the message-and-URL constructor or assigned afterwards.
		/// </summary>
		public string RedirectUrl { get; set; }
	}
}
