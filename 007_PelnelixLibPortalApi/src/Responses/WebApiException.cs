/*
 * Turns a server error body into a throwable exception. The server sends an APIException document,
 * and GetException copies its message, description, HResult, target site, source and stack trace
 * into a WebApiException. Each nested InnerException is converted the same way, so the server's
 * chain becomes the exception's InnerException chain. Server values go into the Server-prefixed
 * properties rather than the base Exception members, which describe the local throw.
 */
using System;
using System.Runtime.Serialization;

namespace Pelnelix.Lib.PortalApi.Responses
{
	public class WebApiException : Exception
	{
		public WebApiException()
		{
		}
		public WebApiException(string message) : base(message)
		{
		}
		public WebApiException(string message, Exception innerException) : base(message, innerException)
		{
		}
		protected WebApiException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		public int ServerHResult { get; set; }
		public string ErrorDescr { get; set; }
		public string ServerTargetSite { get; set; }
		public string ServerSource { get; set; }
		public string ServerStackTrace { get; set; }
	}
	public class APIException
	{
		/// <summary>
		/// A null source throws NullReferenceException; DoPost and DoGet catch that and rethrow the
		/// original WebException.
		/// </summary>
		public static WebApiException GetException(APIException source)
		{
			return new WebApiException(source.ErrorMessage, source.InnerException == null ? null : GetException(source.InnerException))
			{
				ErrorDescr = source.ErrorDescription,
				ServerHResult = source.HResult,
				ServerTargetSite = source.TargetSite,
				ServerSource = source.Source,
				ServerStackTrace = source.StackTrace
			};
		}
		public string TargetSite { get; set; }
		public string Source { get; set; }
		public string StackTrace { get; set; }
		public string ErrorMessage { get; set; }
		public string ErrorDescription { get; set; }
		public int HResult { get; set; }
		public APIException InnerException { get; set; }
	}
}
