/*
 * Declares the loader's outward calls: batch execution from a string argument, package path and
 * loader version queries, and silent-authentication completion.
 */
using System;

namespace SWSuite.AddinLoader.Interfaces
{
    /// <summary>
    /// The loader's public calls (EntryPoint).
    /// </summary>
    public interface ISWSuiteAddinLoader
    {
        void BatchModeExecution(string tempFileList);

        string GetPackageVersionPath();

        void AuthenticateSilentComplete(object data, bool isAuth);

        Version GetAddinLoaderVersion();
    }
}
