// Stand-in for the update service (NetworkService5) that Pelnelix.Lib.SoftwareUpdate talks to: only the operations
// UpdatableSoftwareUtility calls, with updates taken from the files of a folder and downloaded over plain HTTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text.RegularExpressions;

namespace UpdateServer
{
    [DataContract(Name = "enUpdateType", Namespace = "http://schemas.datacontract.org/2004/07/Network.Extern.Models")]
    public enum enUpdateType
    {
        [EnumMember] ClassicSetup = 1,
        [EnumMember] ZipFile = 2,
        [EnumMember] SolidWorksAddInZip = 3,
        [EnumMember] SolidWorksPDMAddInZip = 4
    }

    [DataContract(Name = "NMProductUpdateInfo", Namespace = "http://schemas.datacontract.org/2004/07/Network.Extern.Models")]
    public class NMProductUpdateInfo
    {
        [DataMember] public int FileId { get; set; }
        [DataMember] public string FileName { get; set; }
        [DataMember] public long FileSize { get; set; }
        [DataMember] public Guid UpdateCode { get; set; }
        [DataMember] public long Version { get; set; }
    }

    [DataContract(Name = "LoggedUserContact", Namespace = "http://schemas.datacontract.org/2004/07/Network.Extern.Models")]
    public class LoggedUserContact
    {
        [DataMember] public string Token { get; set; }
    }

    [ServiceContract(Name = "INetworkService5", Namespace = "http://tempuri.org/")]
    public interface INetworkService5
    {
        [OperationContract(Action = "http://tempuri.org/INetworkService5/IsValidUser", ReplyAction = "http://tempuri.org/INetworkService5/IsValidUserResponse")]
        LoggedUserContact IsValidUser(string user, string psw);

        [OperationContract(Action = "http://tempuri.org/INetworkService5/GetSoftwareUpdateInfo", ReplyAction = "http://tempuri.org/INetworkService5/GetSoftwareUpdateInfoResponse")]
        List<NMProductUpdateInfo> GetSoftwareUpdateInfo(string token, Guid updateCode, string formVersion, enUpdateType? updateType);

        [OperationContract(Action = "http://tempuri.org/INetworkService5/GetDownloadUrl", ReplyAction = "http://tempuri.org/INetworkService5/GetDownloadUrlResponse")]
        string GetDownloadUrl(string token, int fileId);
    }

    /// <summary>
    /// The updates are the files of folder/&lt;update code&gt;/, each named like "Name_20240131.exe": the number after the
    /// last underscore is its version. A file keeps the id it was first listed under while the program runs.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class NetworkService5 : INetworkService5
    {
        private static readonly Regex VersionPattern = new Regex(@"_(\d+)$");
        private readonly string _Folder;
        private readonly string _FilesUrl;
        private readonly List<string> _Ids = new List<string>();

        public NetworkService5(string folder, string filesUrl)
        {
            _Folder = Path.GetFullPath(folder);
            _FilesUrl = filesUrl;
        }

        /// <summary>
        /// Sign-in is not part of this stand-in: every user is refused, and the utility goes on without a token.
        /// </summary>
        public LoggedUserContact IsValidUser(string user, string psw)
        {
            return null;
        }

        public List<NMProductUpdateInfo> GetSoftwareUpdateInfo(string token, Guid updateCode, string formVersion, enUpdateType? updateType)
        {
            long from;
            if (!long.TryParse(formVersion, out from))
                from = 0;
            List<NMProductUpdateInfo> updates = new List<NMProductUpdateInfo>();
            string folder = Path.Combine(_Folder, updateCode.ToString());
            if (!Directory.Exists(folder))
                return updates;
            foreach (string file in Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal))
            {
                Match match = VersionPattern.Match(Path.GetFileNameWithoutExtension(file));
                long version;
                if (!match.Success || !long.TryParse(match.Groups[1].Value, out version) || version <= from)
                    continue;
                updates.Add(new NMProductUpdateInfo { FileId = GetId(file), FileName = Path.GetFileName(file), FileSize = new FileInfo(file).Length, UpdateCode = updateCode, Version = version });
            }
            return updates;
        }

        public string GetDownloadUrl(string token, int fileId)
        {
            if (GetPath(fileId) == null)
                throw new FaultException("Unknown file " + fileId);
            return _FilesUrl + fileId;
        }

        public string GetPath(int fileId)
        {
            lock (_Ids)
                return fileId >= 0 && fileId < _Ids.Count ? _Ids[fileId] : null;
        }

        private int GetId(string file)
        {
            lock (_Ids)
            {
                int id = _Ids.IndexOf(file);
                if (id < 0)
                {
                    _Ids.Add(file);
                    id = _Ids.Count - 1;
                }
                return id;
            }
        }
    }

    public static class Program
    {
        /// <summary>
        /// UpdateServer.exe port path folder: the service at http://127.0.0.1:port/path, the files at
        /// http://127.0.0.1:port/files/; runs until its input ends (Enter or end of input).
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: UpdateServer.exe <port> <path> <folder>");
                return 1;
            }
            string root = "http://127.0.0.1:" + int.Parse(args[0]) + "/";
            NetworkService5 service = new NetworkService5(args[2], root + "files/");
            ServiceHost host = new ServiceHost(service, new Uri(root + args[1].Trim('/') + "/"));
            host.AddServiceEndpoint(typeof(INetworkService5), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, HostNameComparisonMode = HostNameComparisonMode.Exact }, "");
            host.Open();
            HttpListener files = new HttpListener();
            files.Prefixes.Add(root + "files/");
            files.Start();
            files.BeginGetContext(OnFileRequest, Tuple.Create(files, service));
            Console.WriteLine("Listening on " + root);
            Console.ReadLine();
            files.Close();
            host.Close();
            return 0;
        }

        private static void OnFileRequest(IAsyncResult result)
        {
            Tuple<HttpListener, NetworkService5> state = (Tuple<HttpListener, NetworkService5>)result.AsyncState;
            HttpListenerContext context;
            try
            {
                context = state.Item1.EndGetContext(result);
                state.Item1.BeginGetContext(OnFileRequest, state);
            }
            catch (Exception)
            {
                return;
            }
            try
            {
                int id;
                string path = int.TryParse(context.Request.Url.Segments.Last(), out id) ? state.Item2.GetPath(id) : null;
                if (path == null)
                    context.Response.StatusCode = 404;
                else
                    using (FileStream input = System.IO.File.OpenRead(path))
                    {
                        context.Response.ContentLength64 = input.Length;
                        input.CopyTo(context.Response.OutputStream);
                    }
                context.Response.Close();
            }
            catch (Exception)
            {
                context.Response.Abort();
            }
        }
    }
}
