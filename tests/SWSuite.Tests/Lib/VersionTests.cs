/*
 * Checks the conversions between dates, .NET Version objects, ten-digit integers and dotted
 * strings that pack year, month, day and a two-digit counter. It also checks that malformed input
 * throws and that product version names come from enum values or raw numbers.
 */
using System;
using Pelnelix.Lib.Extensions;
using Pelnelix.Lib.SW;
using Xunit;

namespace SWSuite.Tests.Lib
{
    public class VersionTests
    {
        [Fact]
        public void PelnelixVersionsConvertToAndFromDatesAndVersions()
        {
            // The date is packed as yyyyMMdd followed by the counter in two digits, so counter 6
            // ends in 06.
            Assert.Equal(2017113006, new DateTime(2017, 11, 30).ToPelnelixVersion(6));
            Assert.Equal(new DateTime(2017, 11, 30), 2017113006.FromPelnelixVersion());
            // The dotted text maps part by part onto a four-part Version, and the counter becomes
            // the revision.
            Assert.Equal(new Version(2017, 11, 30, 6), "2017.11.30.06".FromPelnelixVersionToDotNetVersion());
            Assert.Equal(2017113006, new Version(2017, 11, 30, 6).ToPelnelixVersion());
            // With the string flag, a Version without a revision gives dotted text whose counter
            // is 00.
            Assert.Equal("2017.11.30.00", new Version(2017, 11, 30).ToPelnelixVersion(true));
        }

        [Fact]
        public void MalformedVersionsAreRejected()
        {
            // A seven-digit number is too short to unpack and throws; a counter of 100 does not
            // fit in two digits and throws too.
            Assert.Throws<ArgumentException>(() => "2017113".FromPelnelixVersion());
            Assert.Throws<ArgumentException>(() => new DateTime(2017, 1, 1).ToPelnelixVersion(100));
        }

        [Fact]
        public void SolidWorksVersionNames()
        {
            Assert.Equal("SolidWorks 2001 Plus", SWVersionsUtility.GetVersionName(SWFileVersions.SolidWorks_2001_Plus));
            // The short name keeps a leading space, and raw numbers are accepted as well as enum
            // values.
            Assert.Equal(" 2001", SWVersionsUtility.GetVersionNameShort(1750));
            Assert.Equal("SolidWorks 2001 Beta", SWVersionsUtility.GetVersionName(1700));
            // int.MaxValue matches no known version and gives the literal 'UnKnown'.
            Assert.Equal("UnKnown", SWVersionsUtility.GetVersionName(int.MaxValue));
        }
    }
}
