/*
 * Shapes the JSON that ExceptionServiceClient posts to Register. An ExceptionRequest holds
 * product, user, process and system details plus the exception chain. Each ExceptionUIRequest
 * holds one exception's message and call-stack lines, with its inner exceptions nested beneath.
 * Both constructors start their lists empty, so a report serializes those lists as [] rather than
 * null. CallStackList has no default and stays null when the trace was empty.
 */
using System;
using System.Collections.Generic;

namespace Pelnelix.Lib.PortalApi.Requests
{
	public class ExceptionRequest
	{
        public ExceptionRequest()
        {
			this.Exceptions = new List<ExceptionUIRequest>();
		}
		public DateTime ExceptionUTCTime { get; set; }
		public string ProductName { get; set; }
		public string ProductVersion { get; set; }
		public string Title { get; set; }
		public string CustomMessage { get; set; }
		public string UserName { get; set; }
		public string DomainName { get; set; }
		public string MachineName { get; set; }
		public string ProcessName { get; set; }
		public string MainModuleFullPath { get; set; }
		public string RunTimeVersion { get; set; }
		public bool Is64BitVersion { get; set; }
		public string OSVersion { get; set; }

		public string UserNotes { get; set; }
		public List<ExceptionUIRequest> Exceptions { get; set; }
	}
	public class ExceptionUIRequest
	{
		public ExceptionUIRequest()
		{
			this.InnerExceptions = new List<ExceptionUIRequest>();
		}
		public string Message { get; set; }
		public List<string> CallStackList { get; set; }
		public List<ExceptionUIRequest> InnerExceptions { get; set; }
	}
}
