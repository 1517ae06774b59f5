using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Pelnelix.Lib.File
{
    public class ExplorerUtility
    {
        /// <summary>
        /// The shell call opens the folder in Explorer and selects the given items. Its result is
        /// ignored.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern Int32 SHOpenFolderAndSelectItems(IntPtr pidlFolder, UInt32 cidl, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, UInt32 dwFlags);
        [DllImport("shell32.dll")]
        private static extern void SHParseDisplayName([MarshalAs(UnmanagedType.LPWStr)] string name, IntPtr bindingContext, [Out()] out IntPtr pidl, uint sfgaoIn, [Out()] out uint psfgaoOut);

        private static void ShowFileInExplorer(string folderPath, string filePath)
        {
            IntPtr nativeFolder;
            uint psfgaoOut_ignored;
            // Parses each path into an item ID list allocated by the shell. Both lists must be
            // freed with FreeCoTaskMem.
            SHParseDisplayName(Path.GetFullPath(folderPath), IntPtr.Zero, out nativeFolder, 0, out psfgaoOut_ignored);

            // If the folder cannot be parsed, nothing is shown and no error is raised.
            if (nativeFolder == IntPtr.Zero)
            {
                // Can't find folder
                return;
            }

            IntPtr nativeFile;
            SHParseDisplayName(Path.GetFullPath(filePath), IntPtr.Zero, out nativeFile, 0, out psfgaoOut_ignored);

            if (nativeFile != IntPtr.Zero)
            {
                IntPtr[] fileArray = new IntPtr[] { nativeFile };

                SHOpenFolderAndSelectItems(nativeFolder, (uint)fileArray.Length, fileArray, 0);

                // Freed only after the shell call has used it. The folder list is freed last
                // because both are needed for selection.
                Marshal.FreeCoTaskMem(nativeFile);
            }

            Marshal.FreeCoTaskMem(nativeFolder);
        }

        /// <summary>
        /// Show file into explorer
        /// </summary>
        /// <param name="pathToFile">Full file path to show into explorer</param>
        public static void NavigateTo(string pathToFile)
        {
            if (System.IO.File.Exists(pathToFile))
            {
                // Opens the parent folder with the file selected. A missing file is ignored
                // silently.
                ShowFileInExplorer(Path.GetDirectoryName(pathToFile), pathToFile);
            }
        }

        /// <summary>
        /// Show folder into explorer
        /// </summary>
        /// <param name="pathToFolder">Full folder path to show into explorer</param>
        public static void NavigateToFolder(string pathToFolder)
        {
            if (Directory.Exists(pathToFolder))
            {
                // Opens the parent of the folder and selects the folder itself; a root with no
                // parent is opened directly.
                ShowFileInExplorer(Path.GetDirectoryName(pathToFolder) ?? pathToFolder, pathToFolder);
            }
        }
    }
}
