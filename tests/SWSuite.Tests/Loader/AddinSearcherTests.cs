/*
 * Tests AddinSearcher against zips laid out by AddinFolders, with a new fixture for each test. The
 * tests check where each zip is unpacked and which unpacked folder is chosen as holding
 * SWSuite.dll. They also check that the loader assembly is copied beside the chosen suite and
 * replaced when the copy differs, and that the private GetHash gives different text for files
 * whose digests differ.
 */
using System;
using System.IO;
using System.Reflection;
using SWSuite.AddinLoader.Utility;
using Xunit;

namespace SWSuite.Tests.Loader
{
    [Collection("AddinFolders")]
    public class AddinSearcherTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets new folders, which Dispose
        /// removes.
        /// </summary>
        private readonly AddinFolders _folders = new AddinFolders();

        public void Dispose() => _folders.Dispose();

        private static string LoaderPath => typeof(AddinSearcher).Assembly.Location;

        [Fact]
        public void UnpacksEachZipIntoItsPaddedFolderAndPicksTheLastNameHoldingTheSuite()
        {
            _folders.AddFakeSuite("Suite1");
            _folders.AddFakeSuite("Suite2");
            _folders.AddZip("Suite3", ("readme.txt", LoaderPath));

            string found = new AddinSearcher().SearchAddinByPath();

            // The folder name is the zip name padded on the right with '0' to ten characters:
            // Suite1 becomes Suite10000 and Suite becomes Suite00000.
            Assert.True(File.Exists(Path.Combine(_folders.PluginFolder, "Suite10000", "SWSuite.dll")));
            Assert.True(File.Exists(Path.Combine(_folders.PluginFolder, "Suite30000", "readme.txt")));
            // Suite3 holds no SWSuite.dll, so of the two that do, the later name Suite2 is chosen.
            Assert.Equal(Path.Combine(_folders.PluginFolder, "Suite20000", "SWSuite.dll"), found);
        }

        [Fact]
        public void FindsNothingWhenNoFolderHoldsTheSuite()
        {
            _folders.AddZip("Other", ("readme.txt", LoaderPath));

            // When no unpacked folder holds SWSuite.dll, the result is null.
            Assert.Null(new AddinSearcher().SearchAddinByPath());
        }

        [Fact]
        public void PutsTheLoaderBesideTheSuiteAndRefreshesAStaleCopy()
        {
            _folders.AddFakeSuite("Suite");
            string copy = Path.Combine(_folders.PluginFolder, "Suite00000", Path.GetFileName(LoaderPath));
            var searcher = new AddinSearcher();

            searcher.SearchAddinByPath();
            Assert.Equal(File.ReadAllBytes(LoaderPath), File.ReadAllBytes(copy));

            // Once the copy's bytes differ from the loader's, the next search replaces it.
            File.WriteAllText(copy, "an older loader");
            searcher.SearchAddinByPath();
            Assert.Equal(File.ReadAllBytes(LoaderPath), File.ReadAllBytes(copy));
        }

        [Fact]
        public void HashTextDiffersForFilesWithDifferentDigests()
        {
            // The MD5 digests of these two contents differ, but read as UTF-8 text they are alike.
            string a = Path.Combine(_folders.AppData, "a"), b = Path.Combine(_folders.AppData, "b");
            File.WriteAllText(a, "2535635");
            File.WriteAllText(b, "6088377");
            // GetHash is private, so it is reached by reflection as an instance method that takes
            // a file path.
            var getHash = typeof(AddinSearcher).GetMethod("GetHash", BindingFlags.NonPublic | BindingFlags.Instance);
            var searcher = new AddinSearcher();

            Assert.NotEqual(getHash.Invoke(searcher, new object[] { a }), getHash.Invoke(searcher, new object[] { b }));
        }
    }
}
