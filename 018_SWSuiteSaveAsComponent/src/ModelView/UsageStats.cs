/*
 * Holds a usage counter and converts it to and from an XML string through XmlSerializationUtility,
 * one call each way.
 */
using Pelnelix.Lib.Serialization;

namespace SWSuite.SaveAsComponent.ModelView
{
    public class UsageStats
    {
        public int UsageCount { get; set; }

        public static UsageStats FromObjectString(string objStr)
        {
            return XmlSerializationUtility.DeserializeFromString<UsageStats>(objStr);
        }
        public string ToObjectString()
        {
            return XmlSerializationUtility.SerializeToString<UsageStats>(this);
        }

    }
}
