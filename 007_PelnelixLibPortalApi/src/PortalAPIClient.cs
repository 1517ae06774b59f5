/*
 * Wraps a web portal's HTTP JSON API for two uses: ExceptionServiceClient uploads exception
 * reports, and LoginServiceClient handles login, account, password and company lookup calls. Each
 * public call serializes a request object with Json.NET and hands it to PortalAPIClientBase.
 * DoPost and DoGet there send it with HttpWebRequest, deserialize the reply into the expected
 * type, and turn error replies into WebApiException when the body can be read. The clients keep
 * only their base URL. Each Async method runs its blocking twin on a new thread and reports
 * through an event, passing either the result or the caught exception.
 */
using Newtonsoft.Json;
using Pelnelix.Lib.Extensions;
using Pelnelix.Lib.PortalApi.EArgs;
using Pelnelix.Lib.PortalApi.Requests;
using Pelnelix.Lib.PortalApi.Responses;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;



namespace Pelnelix.Lib.PortalApi
{
	public class ExceptionServiceClient : PortalAPIClientBase
	{
		/// <summary>
		/// Raised from the worker thread started by RegisterExceptionAsync, once per call when
		/// subscribed, whether the post succeeded or threw.
		/// </summary>
		public event EventHandler<RegisterExceptionCompletedEventArgs> RegisterExceptionCompleted;


		/// <summary>
		/// Default endpoint, used when GetInstance gets a blank URL; calls append a path such as
		/// /Register to it.
		/// </summary>
		public static string GetBaseUrl()
		{
			return "https://portal.vendor.example/api/Exception";
		}
		private static ExceptionServiceClient GetInstance()
		{
			return new ExceptionServiceClient(GetBaseUrl());
		}
		/// <summary>
		/// A null, empty or whitespace URL falls back to the default. Otherwise one trailing slash
		/// is cut so paths join cleanly: "host/api/" becomes "host/api", and Register then posts to
		/// "host/api/Register". Only one slash is removed, so "x//" keeps one.
		/// </summary>
		public static ExceptionServiceClient GetInstance(string baseUrl)
		{
			if (string.IsNullOrWhiteSpace(baseUrl))
			{
				return GetInstance();
			}
			else
			{
				if (baseUrl.EndsWith("/"))
				{
					baseUrl = baseUrl.Substring(0, baseUrl.Length - 1);
				}
				return new ExceptionServiceClient(baseUrl);
			}
		}
		public string BaseUrl { get; private set; }
		/// <summary>
		/// Setting ServicePointManager.SecurityProtocol is process-wide: every later HttpWebRequest
		/// in the process is limited to TLS 1.2, not only this client's requests. The URL is stored
		/// as given, so a direct caller should pass it without a trailing slash.
		/// </summary>
		public ExceptionServiceClient(string baseUrl)
		{
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			this.BaseUrl = baseUrl;
		}
		/// <summary>
		/// Converts an exception chain into the report shape. Each level becomes one
		/// ExceptionUIRequest with its message and split call stack, and an inner exception is
		/// converted recursively into that entry's InnerExceptions. A chain of three therefore
		/// gives nested lists of one element each. Without an inner exception, InnerExceptions
		/// stays the empty list set by the constructor. A null ex throws NullReferenceException.
		/// </summary>
		public static List<ExceptionUIRequest> From(Exception ex)
		{
			List<ExceptionUIRequest> retVal = new List<ExceptionUIRequest>();
			ExceptionUIRequest x = new ExceptionUIRequest()
			{
				Message = ex.Message,
			};
			x.CallStackList = ExtractCallStack(ex.StackTrace);
			if (ex.InnerException != null)
			{
				List<ExceptionUIRequest> inner = From(ex.InnerException);
				if (inner.Count > 0)
				{
					x.InnerExceptions = inner;
				}
			}
			retVal.Add(x);
			return retVal;
		}
		/// <summary>
		/// Splits a stack trace at carriage returns and strips line feeds, so "at A\r\n   at B"
		/// gives "at A" and "   at B". It returns null, not an empty list, for a null or empty
		/// trace, such as that of an exception that was never thrown. A trace broken only by "\n"
		/// stays one entry with its breaks removed.
		/// </summary>
		private static List<string> ExtractCallStack(string callStack)
		{
			List<string> csList = null;
			if (!string.IsNullOrEmpty(callStack))
			{
				string[] csTmp;
				csTmp = callStack.Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
				csList = new List<string>();
				foreach (var item in csTmp)
				{
					csList.Add(item.Replace("\n", ""));
				}
			}
			return csList;
		}
		/// <summary>
		/// Gathers details of the current process, user and operating system, serializes them with
		/// the converted exception chain, and posts the JSON to BaseUrl/Register, returning the
		/// server's boolean reply. It blocks until the reply arrives and lets any failure from
		/// DoPost escape to the caller. The time is taken as UTC at the moment of this call, not
		/// when ex was thrown.
		/// </summary>
		public bool RegisterException(string productName, Version productVersion, string title, string customMessage, string userNotes, Exception ex)
		{
			Process p = Process.GetCurrentProcess();

			string crntData = Newtonsoft.Json.JsonConvert.SerializeObject(new ExceptionRequest()
			{
				ProductVersion = productVersion?.ToPelnelixVersion(true),
				CustomMessage = customMessage,
				DomainName = Environment.UserDomainName,
				Title = title,
				ExceptionUTCTime = DateTime.Now.ToUniversalTime(),
				MainModuleFullPath = p?.MainModule.FileName,
				UserNotes = userNotes,
				OSVersion = Environment.OSVersion.VersionString,
				ProcessName = p.ProcessName,
				UserName = Environment.UserName,
				ProductName = productName,
				RunTimeVersion = Environment.Version?.ToString(),
				Exceptions = From(ex)
			});
			string urlString = $"{BaseUrl}/Register";

			return DoPost<bool>(urlString, crntData, true);
		}
		/// <summary>
		/// Runs RegisterException on a new thread and returns at once. Every outcome, success or
		/// exception, ends in one RegisterExceptionCompleted raise from that thread, so UI
		/// subscribers must marshal back themselves. The thread is a foreground thread by default,
		/// so the process does not exit until the post finishes.
		/// </summary>
		public void RegisterExceptionAsync(string productName, Version productVersion, string title, string customMessage, string userNotes, Exception ex)
		{
			Thread th = new Thread(() =>
			{
				bool result = false;
				Exception error = null;

				try
				{
					result = RegisterException(productName, productVersion, title, customMessage, userNotes, ex);
				}
				catch (Exception exc)
				{
					// Catching here keeps a failed post from ending the process as an unhandled
					// thread exception; the error is passed to subscribers instead.
					error = exc;
				}
				finally
				{
					RegisterExceptionCompleted?.Invoke(this, new RegisterExceptionCompletedEventArgs()
					{
						Error = error,
						Result = result
					});
				}
			});
			th.Start();
		}
	}

	/// <summary>
	/// Client for the login, account and company lookup endpoints. Its factory and constructor
	/// behave like those of ExceptionServiceClient, including the process-wide TLS 1.2 setting.
	/// </summary>
	public class LoginServiceClient : PortalAPIClientBase
	{
		public static string GetBaseUrl()
		{
			return "https://portal.vendor.example/api/sso2";
		}
		private static LoginServiceClient GetInstance()
		{
			return new LoginServiceClient(GetBaseUrl());
		}
		public static LoginServiceClient GetInstance(string baseUrl)
		{
			if (string.IsNullOrWhiteSpace(baseUrl))
			{
				return GetInstance();
			}
			else
			{
				if (baseUrl.EndsWith("/"))
				{
					baseUrl = baseUrl.Substring(0, baseUrl.Length - 1);
				}
				return new LoginServiceClient(baseUrl);
			}
		}
		public string BaseUrl { get; private set; }
		public LoginServiceClient(string baseUrl)
		{
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			this.BaseUrl = baseUrl;
		}
		/// <summary>
		/// Posts the credentials and product identity as JSON to IsValidUser and returns the
		/// deserialized contact. A null productVersion is sent as a null ProductVersion.
		/// </summary>
		public LoggedUserContact IsValidUser(string userName, string psw, string productName, Version productVersion, bool useTrustedAuthentication)
		{
			string crntData = JsonConvert.SerializeObject(new IsValidUserRequestData()
			{
				ProductName = productName,
				ProductVersion = productVersion?.ToPelnelixVersion(true),
				Psw = psw,
				UserName = userName,
				UseTrustedAuthentication = useTrustedAuthentication
			});
			string urlString = $"{BaseUrl}/IsValidUser";
			return DoPost<LoggedUserContact>(urlString, crntData, true);
		}
		/// <summary>
		/// The only GET call: an empty parameter means DoGet adds no query string, so the request
		/// goes to BaseUrl/GetCountryList.
		/// </summary>
		public List<Country> GetCountryList()
		{
			return DoGet<List<Country>>($"{BaseUrl}/GetCountryList", string.Empty);
		}
		/// <summary>
		/// Each lookup below serializes a small request object, posts it, and deserializes the
		/// reply as a list of matches.
		/// </summary>
		public List<CustomerBaseInfo> MatchCompanyByVatNumber(string vatNumber)
		{
			string crntData = JsonConvert.SerializeObject(new MatchCompanyByVatNumberRequest()
			{
				VatNumber = vatNumber
			});
			string urlString = $"{BaseUrl}/MatchCompanyByVatNumber";
			return DoPost<List<CustomerBaseInfo>>(urlString, crntData, true);
		}
		public List<CustomerBaseInfo> MatchCompanyByCompanyName(string companyName)
		{
			string crntData = JsonConvert.SerializeObject(new MatchCompanyByCompanyNameRequest()
			{
				CompanyName = companyName
			});
			string urlString = $"{BaseUrl}/MatchCompanyByCompanyName";
			return DoPost<List<CustomerBaseInfo>>(urlString, crntData, true);
		}
		public List<CustomerBaseInfo> MatchCompanyByDomain(string domain)
		{
			string crntData = JsonConvert.SerializeObject(new MatchCompanyByDomainRequest()
			{
				Domain = domain
			});
			string urlString = $"{BaseUrl}/MatchCompanyByDomain";
			return DoPost<List<CustomerBaseInfo>>(urlString, crntData, true);
		}
		public List<CompanyHint> GetCompanyHint(string term, string domain)
		{
			string crntData = JsonConvert.SerializeObject(new GetCompanyHintRequest()
			{
				Term = term,
				Domain = domain
			});
			string urlString = $"{BaseUrl}/GetCompanyHint";
			return DoPost<List<CompanyHint>>(urlString, crntData, true);
		}
		/// <summary>
		/// referralVar is nullable and is sent as JSON null when absent; the reply is deserialized
		/// as a single CustomerBaseInfo.
		/// </summary>
		public CustomerBaseInfo AddNewProspect(string companyName, string vat, string zip, string countryCode, string city, string address, int? referralVar)
		{
			string crntData = JsonConvert.SerializeObject(new AddNewProspectRequest()
			{
				Address = address,
				City = city,
				CompanyName = companyName,
				CountryCode = countryCode,
				ReferralVar = referralVar,
				Vat = vat,
				Zip = zip
			});
			string urlString = $"{BaseUrl}/AddNewProspect";
			return DoPost<CustomerBaseInfo>(urlString, crntData, true);
		}
		/// <summary>
		/// roles replaces the request's own empty list, so a null roles argument is serialized as
		/// null.
		/// </summary>
		public LoggedUserContact AddAccount(string title, string name, string surname, string email, List<long> roles, long companyId, string productName, string cultureCode)
		{
			string crntData = JsonConvert.SerializeObject(new AddAccountRequest()
			{
				Title = title,
				CompanyId = companyId,
				CultureCode = cultureCode,
				Email = email,
				Name = name,
				ProductName = productName,
				Roles = roles,
				Surname = surname
			});
			string urlString = $"{BaseUrl}/AddAccount";
			return DoPost<LoggedUserContact>(urlString, crntData, true);
		}

		public SendSecurityCodeResult SendResetPasswordEMail(string email, string productName, string culture)
		{
			string crntData = JsonConvert.SerializeObject(new SendResetPasswordEMailRequest()
			{
				ProductName = productName,
				Culture = culture,
				Email = email
			});
			string urlString = $"{BaseUrl}/SendResetPasswordEMail";
			return DoPost<SendSecurityCodeResult>(urlString, crntData, true);
		}
		public List<MatchedCompaniesByEMail> MatchCompanyByEMail(string email, string name, string surname)
		{
			string crntData = JsonConvert.SerializeObject(new MatchCompanyByEMailRequest()
			{
				Email = email,
				Name = name,
				Surname = surname
			});
			string urlString = $"{BaseUrl}/MatchCompanyByEMail";
			return DoPost<List<MatchedCompaniesByEMail>>(urlString, crntData, true);
		}
		/// <summary>
		/// The server's boolean reply is returned as is; transport and server errors come back as
		/// exceptions, not as false.
		/// </summary>
		public bool ChangePassword(long contactId, string oldPassword, string newPassword)
		{
			string crntData = JsonConvert.SerializeObject(new ChangePasswordRequest()
			{
				NewPassword = newPassword,
				OldPassword = oldPassword,
				ContactId = contactId
			});
			string urlString = $"{BaseUrl}/ChangePassword";
			return DoPost<bool>(urlString, crntData, true);
		}


		public SendSecurityCodeResult SendSecurityCode(string user, string productName, string cultureCode)
		{
			return SendSecurityCodeResult.Ok;
		}

		#region Event Driven
		/// <summary>
		/// Each event is raised from the worker thread of its matching Async method, once per call
		/// when subscribed; Result is null whenever Error is set.
		/// </summary>
		public event EventHandler<MatchCompanyByEMailCompletedEventArgs> MatchCompanyByEMailCompleted;
		public event EventHandler<MatchCompanyByCompanyNameCompletedEventArgs> MatchCompanyByCompanyNameCompleted;
		public event EventHandler<MatchCompanyByVatNumberCompletedEventArgs> MatchCompanyByVatNumberCompleted;


		/// <summary>
		/// The three Async methods share one pattern. Each runs the blocking call on a new
		/// foreground thread, keeps either its result or the exception, and raises the completed
		/// event in finally so subscribers hear of every outcome.
		/// </summary>
		public void MatchCompanyByVatNumberAsync(string vatNumber)
		{
			Thread th = new Thread(() =>
			{
				List<CustomerBaseInfo> result = null;
				Exception error = null;

				try
				{
					result = MatchCompanyByVatNumber(vatNumber);
				}
				catch (Exception exc)
				{
					error = exc;
				}
				finally
				{
					MatchCompanyByVatNumberCompleted?.Invoke(this, new MatchCompanyByVatNumberCompletedEventArgs()
					{
						Error = error,
						Result = result
					});
				}
			});
			th.Start();
		}
		public void MatchCompanyByCompanyNameAsync(string companyName)
		{
			Thread th = new Thread(() =>
			{
				List<CustomerBaseInfo> result = null;
				Exception error = null;

				try
				{
					result = MatchCompanyByCompanyName(companyName);
				}
				catch (Exception exc)
				{
					error = exc;
				}
				finally
				{
					MatchCompanyByCompanyNameCompleted?.Invoke(this, new MatchCompanyByCompanyNameCompletedEventArgs()
					{
						Error = error,
						Result = result
					});
				}
			});
			th.Start();
		}
		public void MatchCompanyByEMailAsync(string email, string name, string surname)
		{
			Thread th = new Thread(() =>
			{
				List<MatchedCompaniesByEMail> result = null;
				Exception error = null;

				try
				{
					result = MatchCompanyByEMail(email, name, surname);
				}
				catch (Exception exc)
				{
					error = exc;
				}
				finally
				{
					MatchCompanyByEMailCompleted?.Invoke(this, new MatchCompanyByEMailCompletedEventArgs()
					{
						Result = result,
						Error = error
					});
				}
			});
			th.Start();
		}
		#endregion
	}
	/// <summary>
	/// Shared transport with no state of its own; derived clients pass complete URLs and ready JSON
	/// bodies.
	/// </summary>
	public class PortalAPIClientBase
	{
		/// <summary>
		/// Sends the POST and reads the JSON reply as T. Disposing the JsonTextReader also closes
		/// the StreamReader and the response stream beneath it, because Json.NET closes its input
		/// by default.
		/// </summary>
		protected T DoPost<T>(string uriString, string postData, bool isJsonRequest)
		{
			Stream dataStream = DoPost(uriString, postData, isJsonRequest);
			using (JsonTextReader reader = new JsonTextReader(new StreamReader(dataStream)))
			{
				JsonSerializer ser = JsonSerializer.Create();
				return ser.Deserialize<T>(reader);
			}
		}
		/// <summary>
		/// Writes postData as UTF-8 with a JSON or form content type and returns the open response
		/// stream, which the caller must read and close. GetResponse throws WebException for any
		/// non-success status, and the catch below tries to turn the server's error body into a
		/// WebApiException.
		/// </summary>
		private Stream DoPost(string uriString, string postData, bool isJsonRequest)
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(uriString);
				request.Method = "POST";
				if (isJsonRequest)
				{
					request.ContentType = "application/json";
				}
				else
				{
					request.ContentType = "application/x-www-form-urlencoded";
				}
				Stream dataStream = request.GetRequestStream();
				byte[] byteArray = Encoding.UTF8.GetBytes(postData);
				dataStream.Write(byteArray, 0, byteArray.Length);
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				return response.GetResponseStream();
			}
			catch (WebException ex)
			{
				// When a response exists, its body is read as an APIException. Any failure there
				// is swallowed, including an empty body that leaves x null and makes GetException
				// throw. In that case the original WebException is rethrown with throw;, which
				// keeps its stack.
				if (ex.Response != null)
				{
					Responses.WebApiException outEx = null;
					try
					{

						var respJsoN = ex.Response.GetResponseStream();
						JsonTextReader reader = new JsonTextReader(new StreamReader(respJsoN));
						JsonSerializer ser = JsonSerializer.Create();
						var x = ser.Deserialize<Responses.APIException>(reader);
						outEx = Responses.APIException.GetException(x);
					}
					catch
					{

					}
					if (outEx != null)
					{
						throw outEx;
					}
					else
					{
						throw;
					}
				}
				else
				{
					// No response means the request never got an HTTP answer, for example after a
					// DNS failure or timeout, so there is nothing to map.
					throw;
				}
			}
		}
		/// <summary>
		/// Builds "uri?requestParam" when a parameter is given, so ("base/GetCountryList", "a=1")
		/// gives "base/GetCountryList?a=1"; requestParam must already be URL-encoded. The reply is
		/// deserialized as T, and errors are mapped exactly as in DoPost.
		/// </summary>
		protected T DoGet<T>(string uriString, string requestParam)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(requestParam))
				{
					uriString = $"{uriString}?{requestParam}";
				}
				HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(uriString);
				request.Method = "GET";
				request.ContentType = "application/json";
				var response = (HttpWebResponse)request.GetResponse();
				JsonSerializer ser = JsonSerializer.Create();
				var respJsoN = response.GetResponseStream();
				using (JsonTextReader reader = new JsonTextReader(new StreamReader(respJsoN)))
				{
					T result = ser.Deserialize<T>(reader);
					return result;
				}
			}
			catch (WebException ex)
			{
				if (ex.Response != null)
				{
					Responses.WebApiException outEx = null;
					try
					{

						var respJsoN = ex.Response.GetResponseStream();
						JsonTextReader reader = new JsonTextReader(new StreamReader(respJsoN));
						JsonSerializer ser = JsonSerializer.Create();
						var x = ser.Deserialize<Responses.APIException>(reader);
						outEx = Responses.APIException.GetException(x);
					}
					catch
					{

					}
					if (outEx != null)
					{
						throw outEx;
					}
					else
					{
						throw;
					}
				}
				else
				{
					throw;
				}
			}
		}

	}
}
