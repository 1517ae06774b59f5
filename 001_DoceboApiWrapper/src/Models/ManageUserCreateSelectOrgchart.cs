/*
 * Encodes the org chart choice for user creation as a JSON object with a single key, through a
 * custom converter.
 */
using Newtonsoft.Json;
using System.Linq;

namespace DoceboApiWrapper.Models
{
    [JsonConverter(typeof(ManageUserCreateSelectOrgchartFielSerializer))]
    public class ManageUserCreateSelectOrgchart
    {
        public string BranchId { get; set; }

        /// <summary>
        /// Defaults to "1", so setting only BranchId is enough to build the object.
        /// </summary>
        public string OptionValue { get; set; } = "1";
    }

    public class ManageUserCreateSelectOrgchartFielSerializer : JsonConverter
    {
        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jsonObj = Newtonsoft.Json.Linq.JObject.Load(reader);

            var items = jsonObj.Properties().ToList();
            return new ManageUserCreateSelectOrgchart
            {
                BranchId = (string)items[0].Value,
                OptionValue = (string)items[1].Value
            };
        }

        /// <summary>
        /// BranchId becomes the property name and OptionValue becomes its value. For example,
        /// BranchId "12" with the default option gives {"12":"1"}.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var item = value as ManageUserCreateSelectOrgchart;
            writer.WriteStartObject();
            writer.WritePropertyName(item.BranchId);
            serializer.Serialize(writer, item.OptionValue);
            writer.WriteEndObject();
        }

        public override bool CanConvert(System.Type objectType)
        {
            return typeof(ManageUserCreateSelectOrgchart).IsAssignableFrom(objectType);
        }
    }
}
