using System;
using System.Collections.Generic;
using System.IO;
using SolidWorks.Interop.sldworks;
using SWSuite.AddinLoader.Interfaces;

namespace SWSuite.Tests.Loader
{
    /// <summary>
    /// The suite as the loader finds it in an add-in folder: it writes each call it receives to
    /// fake-suite.log in the application-data folder. It is its own small
    /// assembly, so that the loader can read all of its types under Mono.
    /// </summary>
    public class FakeSuite : ISWSuiteAddin
    {
        private static void Log(string line)
        {
            File.AppendAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "fake-suite.log"), line + "\n");
        }

        public void Init(Version addinLoaderVersion, string addinBaseFolderPath) { Log("Init " + addinLoaderVersion + " " + addinBaseFolderPath); }
        public void Connect(SldWorks swApp, int cookie) { Log("Connect " + cookie); }
        public bool CallBack(int callBackId, IntPtr winHandle) { Log("CallBack " + callBackId); return callBackId % 2 == 1; }
        public int CallBackEnabled(int callBackId, IntPtr winHandle) { Log("CallBackEnabled " + callBackId); return callBackId * 10; }
        public int IdleNotify() { Log("IdleNotify"); return 0; }
        public void Disconnect() { Log("Disconnect"); }
        public void ExecuteShellCommands(List<string> files) { Log("ExecuteShellCommands " + string.Join("|", files)); }
        public void AuthenticateSilentComplete(object data, bool isAuth) { Log("AuthenticateSilentComplete " + isAuth); }
    }
}
