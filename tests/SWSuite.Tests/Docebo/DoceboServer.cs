using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SWSuite.Tests.SoftwareUpdate;
using DoceboClient = DoceboApiWrapper.Docebo;

namespace SWSuite.Tests.Docebo
{
    /// <summary>
    /// Starts the Docebo LMS stand-in on a free 127.0.0.1 port and an AppDomain whose configuration
    /// points the client's DoceboBaseAddress setting at it (the client reads the setting once).
    /// </summary>
    public sealed class DoceboServer : IDisposable
    {
        public const string User = "admin";
        /// <summary>
        /// The '&amp;' and '=' check that logins form-encode the password; the quotes in the
        /// command line keep it one argument.
        /// </summary>
        public const string Password = "p&ss=word";

        private readonly Process process;
        private readonly AppDomain domain;
        private readonly Runner runner;
        private readonly string configFile;

        public DoceboServer()
        {
            var dir = Path.GetDirectoryName(new Uri(typeof(DoceboServer).Assembly.CodeBase).LocalPath);
            var port = UpdateServerProcess.FreePort();

            var info = new ProcessStartInfo("mono", $"\"{Path.Combine(dir, "DoceboStandIn.exe")}\" {port} \"{Path.Combine(dir, "lms-data.json")}\" {User} \"{Password}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            process = Process.Start(info);
            // Output is redirected and read asynchronously so the DoceboStandIn process never
            // blocks on a full pipe; the lines are discarded.
            process.OutputDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            try
            {
                // The configuration and AppDomain are created only once the port accepts
                // connections, so no test runs before the server listens.
                WaitForPort(port);

                configFile = Path.Combine(Path.GetTempPath(), "docebo-tests-" + port + ".config");
                File.WriteAllText(configFile, "<?xml version=\"1.0\"?><configuration><appSettings>" +
                    "<add key=\"DoceboBaseAddress\" value=\"http://127.0.0.1:" + port + "\" /></appSettings></configuration>");
                // A fresh AppDomain with its own configuration file is needed because the client
                // reads DoceboBaseAddress once; this domain sees this port.
                domain = AppDomain.CreateDomain("DoceboTests", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = configFile });
                runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
            }
            catch
            {
                // No Dispose follows a failed start: the stand-in is stopped here.
                if (!process.HasExited)
                    process.Kill();
                throw;
            }
        }

        private void WaitForPort(int port)
        {
            // Up to 100 attempts 100 ms apart, about 10 seconds, stopping early if the process has
            // exited.
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    if (process.HasExited) break;
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("The Docebo stand-in did not start on port " + port);
        }

        /// <summary>
        /// Runs a test body (a lambda that captures nothing) in the configured AppDomain.
        /// </summary>
        public void Run(CrossAppDomainDelegate test)
        {
            // Exceptions cross the AppDomain boundary as text, so the original type and stack
            // arrive inside this message.
            var error = runner.Run(test);
            if (error != null) throw new Exception(error);
        }

        /// <summary>
        /// A client signed in with the password grant; called inside the test AppDomain.
        /// </summary>
        public static DoceboClient SignedIn()
        {
            var api = new DoceboClient();
            api.Login(User, Password);
            return api;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            process.Dispose();
            File.Delete(configFile);
            AppDomain.Unload(domain);
        }

        public class Runner : MarshalByRefObject
        {
            /// <summary>
            /// Runs inside the test domain; null means the body passed.
            /// </summary>
            public string Run(CrossAppDomainDelegate test)
            {
                try
                {
                    test();
                    return null;
                }
                catch (Exception e)
                {
                    return e.ToString();
                }
            }
        }
    }
}
