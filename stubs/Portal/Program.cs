// Stand-in for the vendor's portal web API that Pelnelix.Lib.PortalApi (007) calls: the sign-in
// ("sso2") and crash report ("Exception") end points. Written from the client's requests and
// responses. Sign-in always refuses; companies live in memory; crash reports are stored as files.
// Usage: mono PortalStandIn.exe <port> <countries file> <reports folder>
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace PortalStandIn
{
	public class Program
	{
		private class Company
		{
			public long CompanyId;
			public string CompanyName;
			public string VatNumber;
			public string CountryCode;
			public string City;
			public string DisplayName;
		}

		private static readonly List<Company> Companies = new List<Company>();
		private static string CountriesFile;
		private static string ReportsFolder;

		public static int Main(string[] args)
		{
			int port;
			if (args.Length < 3 || !int.TryParse(args[0], out port))
			{
				Console.Error.WriteLine("Usage: PortalStandIn.exe <port> <countries file> <reports folder>");
				return 1;
			}
			CountriesFile = args[1];
			ReportsFolder = args[2];
			Directory.CreateDirectory(ReportsFolder);

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add($"http://127.0.0.1:{port}/");
			listener.Start();
			Console.WriteLine($"Listening on http://127.0.0.1:{port}/");
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				Handle(context);
			}
		}

		private static void Handle(HttpListenerContext context)
		{
			int status = 200;
			object answer;
			try
			{
				string[] segments = context.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
				string service = segments.Length >= 2 ? segments[segments.Length - 2].ToLowerInvariant() : "";
				string call = segments.Length >= 1 ? segments[segments.Length - 1].ToLowerInvariant() : "";
				if (service == "sso2" && call == "getcountrylist" && context.Request.HttpMethod == "GET")
				{
					answer = ReadCountries();
				}
				else if (context.Request.HttpMethod != "POST")
				{
					status = 405;
					answer = Error("Method not allowed", context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
				}
				else
				{
					string body;
					using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
					{
						body = reader.ReadToEnd();
					}
					JObject request = JObject.Parse(body);
					answer = Answer(service, call, request, body);
					if (answer is Unknown)
					{
						status = 404;
						answer = Error("Not found", context.Request.Url.AbsolutePath);
					}
				}
			}
			catch (JsonException ex)
			{
				status = 400;
				answer = Error("The request body is not valid JSON", ex.Message);
			}
			catch (ArgumentException ex)
			{
				status = 400;
				answer = Error(ex.Message, null);
			}
			catch (Exception ex)
			{
				status = 500;
				answer = Error(ex.Message, ex.ToString());
			}

			byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.OutputStream.Close();
		}

		private class Unknown
		{
		}

		private static object Answer(string service, string call, JObject request, string body)
		{
			if (service == "exception" && call == "register")
			{
				string file = Path.Combine(ReportsFolder, $"{DateTime.UtcNow:yyyyMMdd-HHmmss-fff}-{Guid.NewGuid():N}.json");
				System.IO.File.WriteAllText(file, body, Encoding.UTF8);
				return true;
			}
			if (service != "sso2")
			{
				return new Unknown();
			}
			switch (call)
			{
				case "isvaliduser":
				case "addaccount":
					// This is the licence and sign-in server: no user is ever returned.
					return null;
				case "changepassword":
					// No account exists, so no password can change.
					return false;
				case "sendresetpasswordemail":
					// AccountNotValid: no account exists for any address.
					return 2;
				case "addnewprospect":
					return ToCustomerBaseInfo(AddCompany(request));
				case "matchcompanybyvatnumber":
					string vat = Normalize((string)request["VatNumber"]);
					return Find(x => vat.Length > 0 && Normalize(x.VatNumber) == vat).Select(ToCustomerBaseInfo).ToList();
				case "matchcompanybycompanyname":
					string name = ((string)request["CompanyName"] ?? "").Trim();
					return Find(x => name.Length > 0 && x.CompanyName.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0).Select(ToCustomerBaseInfo).ToList();
				case "matchcompanybydomain":
					string domain = (string)request["Domain"];
					return Find(x => MatchesDomain(x, domain)).Select(ToCustomerBaseInfo).ToList();
				case "matchcompanybyemail":
					string email = (string)request["Email"] ?? "";
					string emailDomain = email.Contains("@") ? email.Substring(email.IndexOf('@') + 1) : null;
					// No accounts exist, so a matched company has no matched contacts.
					return Find(x => MatchesDomain(x, emailDomain)).Select(x => new
					{
						x.CompanyId,
						x.CompanyName,
						x.VatNumber,
						MatchedContacts = new object[0]
					}).ToList();
				case "getcompanyhint":
					string term = ((string)request["Term"] ?? "").Trim();
					string hintDomain = (string)request["Domain"];
					return Find(x => (term.Length > 0 && x.CompanyName.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0) || MatchesDomain(x, hintDomain)).Select(x => new
					{
						x.CompanyId,
						x.CompanyName,
						State = (string)null,
						x.City,
						x.DisplayName
					}).ToList();
				default:
					return new Unknown();
			}
		}

		private static Company AddCompany(JObject request)
		{
			string companyName = ((string)request["CompanyName"] ?? "").Trim();
			if (companyName.Length == 0)
			{
				throw new ArgumentException("CompanyName is required");
			}
			lock (Companies)
			{
				Company company = new Company()
				{
					CompanyId = Companies.Count + 1,
					CompanyName = companyName,
					VatNumber = (string)request["Vat"],
					CountryCode = (string)request["CountryCode"],
					City = (string)request["City"],
				};
				company.DisplayName = string.IsNullOrWhiteSpace(company.City) ? company.CompanyName : $"{company.CompanyName} ({company.City})";
				Companies.Add(company);
				return company;
			}
		}

		private static List<Company> Find(Func<Company, bool> match)
		{
			lock (Companies)
			{
				return Companies.Where(match).ToList();
			}
		}

		private static object ToCustomerBaseInfo(Company x)
		{
			return new
			{
				x.VatNumber,
				x.CompanyName,
				x.CompanyId,
				x.CountryCode,
				x.City,
				State = (string)null,
				x.DisplayName
			};
		}

		/// <summary>
		/// A domain such as "www.acme-tools.com" matches a company whose name, letters and digits
		/// only, contains its first label ("acmetools").
		/// </summary>
		private static bool MatchesDomain(Company company, string domain)
		{
			if (string.IsNullOrWhiteSpace(domain))
			{
				return false;
			}
			string host = domain.Trim().ToLowerInvariant();
			if (host.Contains("://"))
			{
				host = host.Substring(host.IndexOf("://") + 3);
			}
			if (host.StartsWith("www."))
			{
				host = host.Substring(4);
			}
			string label = Normalize(host.Split('.', '/')[0]);
			return label.Length > 0 && Normalize(company.CompanyName).Contains(label);
		}

		private static string Normalize(string text)
		{
			return new string((text ?? "").Where(char.IsLetterOrDigit).Select(char.ToLowerInvariant).ToArray());
		}

		/// <summary>
		/// One country a line: two-letter code;three-letter code;description.
		/// </summary>
		private static object ReadCountries()
		{
			return System.IO.File.ReadAllLines(CountriesFile, Encoding.UTF8)
				.Where(x => !string.IsNullOrWhiteSpace(x))
				.Select(x => x.Split(new[] { ';' }, 3))
				.Select(x => new
				{
					Code2 = x[0].Trim(),
					Code3 = x.Length > 1 ? x[1].Trim() : null,
					Descr = x.Length > 2 ? x[2].Trim() : null
				}).ToList();
		}

		/// <summary>
		/// The error body the client maps to WebApiException.
		/// </summary>
		private static object Error(string message, string description)
		{
			return new
			{
				ErrorMessage = message,
				ErrorDescription = description,
				HResult = 0,
				Source = "PortalStandIn",
				TargetSite = (string)null,
				StackTrace = (string)null,
				InnerException = (object)null
			};
		}
	}
}
