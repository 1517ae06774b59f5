/*
 * Saves a form's location, its size and a table of extra values to a unique key under the current
 * user, then loads them into a second form and checks that they match. In finally the key tree is
 * deleted, without an error if it was never created.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Pelnelix.Lib.WindowsFormsExtensions;
using Xunit;

namespace SWSuite.Tests.Lib
{
    public class WindowsFormsUtilityTests
    {
        [Fact]
        public void FormBoundsAreKeptInTheRegistry()
        {
            string key = @"Software\SWSuiteTests\" + Guid.NewGuid().ToString("N");
            try
            {
                // With a manual start position, the given Location stands as set.
                using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(30, 40), Size = new Size(300, 200) })
                {
                    // Loading before anything has been saved returns false.
                    Assert.False(form.LoadSizeAndPosition(key));
                    form.SaveSizeAndPosition(key, new Hashtable { { "Split", 120 } });
                }
                using (var form = new Form())
                {
                    var other = new Hashtable { { "Split", 0 } };
                    // The stored value replaces the one already in the passed Hashtable, so 0
                    // becomes 120.
                    Assert.True(form.LoadSizeAndPosition(key, other));
                    Assert.Equal(new Point(30, 40), form.Location);
                    Assert.Equal(new Size(300, 200), form.Size);
                    Assert.Equal(120, other["Split"]);
                }
            }
            finally
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }
    }
}
