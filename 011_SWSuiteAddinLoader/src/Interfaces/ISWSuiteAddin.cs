using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace SWSuite.AddinLoader.Interfaces
{
    /// <summary>
    /// The suite library (SWSuite.dll) as the loader's Proxy drives it inside the add-in's AppDomain.
    /// </summary>
    public interface ISWSuiteAddin
    {
        void Init(Version addinLoaderVersion, string addinBaseFolderPath);

        void Connect(SldWorks swApp, int cookie);

        bool CallBack(int callBackId, IntPtr winHandle);

        int CallBackEnabled(int callBackId, IntPtr winHandle);

        int IdleNotify();

        void Disconnect();

        void ExecuteShellCommands(List<string> files);

        void AuthenticateSilentComplete(object data, bool isAuth);
    }
}
