/*
 * Round-trips a small public class through XmlSerializationUtility, once through a temp file and
 * once through a string. It also checks that a missing file or empty text yields a new object
 * rather than null.
 */
using System.IO;
using Pelnelix.Lib.Serialization;
using Xunit;

namespace SWSuite.Tests.Lib
{
    public class XmlSerializationUtilityTests
    {
        public class Sample
        {
            public string Name { get; set; }
            public int Number { get; set; }
        }

        [Fact]
        public void RoundTripsThroughFileAndString()
        {
            // GetTempFileName creates an empty file, which Serialize then overwrites.
            string path = Path.GetTempFileName();
            try
            {
                XmlSerializationUtility.Serialize(path, new Sample { Name = "a", Number = 7 });
                Sample fromFile = XmlSerializationUtility.Deserialize<Sample>(path);
                Assert.Equal("a", fromFile.Name);
                Assert.Equal(7, fromFile.Number);
            }
            finally
            {
                File.Delete(path);
            }
            Sample fromString = XmlSerializationUtility.DeserializeFromString<Sample>(XmlSerializationUtility.SerializeToString(new Sample { Name = "b", Number = 3 }));
            Assert.Equal("b", fromString.Name);
            Assert.Equal(3, fromString.Number);
        }

        [Fact]
        public void MissingFileOrEmptyTextGivesANewObject()
        {
            // A random file name that does not exist yields a new instance, not an exception.
            Assert.NotNull(XmlSerializationUtility.Deserialize<Sample>(Path.Combine(Path.GetTempPath(), "none-" + System.Guid.NewGuid() + ".xml")));
            Assert.NotNull(XmlSerializationUtility.DeserializeFromString<Sample>(""));
        }
    }
}
