using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;

namespace SWSuite.Tests.SoftwareUpdate
{
    /// <summary>
    /// Runs stubs/UpdateServer on 127.0.0.1 with a free port, serving a fresh folder, and stops it on Dispose.
    /// </summary>
    public sealed class UpdateServerProcess : IDisposable
    {
        private readonly Process _Process;

        public UpdateServerProcess()
        {
            Folder = Path.Combine(Path.GetTempPath(), "UpdateServerTest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            int port = FreePort();
            EndPoint = new EndpointAddress("http://127.0.0.1:" + port + "/Network.WCF7/");
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateServer.exe");
            _Process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port} /Network.WCF7/ \"{Folder}\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            string line = _Process.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("Listening"))
                throw new InvalidOperationException("UpdateServer did not start: " + line);
        }

        public string Folder { get; private set; }

        public EndpointAddress EndPoint { get; private set; }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Writes an update file for the code and returns its path.
        /// </summary>
        public string AddFile(Guid updateCode, string name, int size)
        {
            string folder = Path.Combine(Folder, updateCode.ToString());
            Directory.CreateDirectory(folder);
            byte[] content = new byte[size];
            new Random(size).NextBytes(content);
            string path = Path.Combine(folder, name);
            System.IO.File.WriteAllBytes(path, content);
            return path;
        }

        public void Dispose()
        {
            _Process.StandardInput.Close();
            if (!_Process.WaitForExit(5000))
                _Process.Kill();
            _Process.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
