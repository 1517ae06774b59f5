/*
 * A user entry from an org chart branch listing, read through a custom converter.
 */
using Newtonsoft.Json;
using System.Linq;

namespace DoceboApiWrapper.Models
{
    [JsonConverter(typeof(ManageOrgchartGetUsersInBranchItemFielSerializer))]
    public class ManageOrgchartGetUsersInBranchItem
    {
        public int user_id { get; set; }
        public string username { get; set; }
        public string firs_name { get; set; }
        public string last_name { get; set; }
        public string email { get; set; }
    }

    public class ManageOrgchartGetUsersInBranchItemFielSerializer : JsonConverter
    {
        /// <summary>
        /// Key names are ignored and values are assigned by position. The first property is parsed
        /// as an int into user_id, followed by username, firs_name, last_name and email. The object
        /// therefore needs at least five properties in that order; fewer makes the index lookup
        /// throw, and a first value that is not numeric makes int.Parse throw.
        /// </summary>
        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jsonObj = Newtonsoft.Json.Linq.JObject.Load(reader);

            var items = jsonObj.Properties().ToList();
            return new ManageOrgchartGetUsersInBranchItem
            {
                user_id = int.Parse(items[0].Value.ToString()),
                username = (string)items[1].Value,
                firs_name = (string)items[2].Value,
                last_name = (string)items[3].Value,
                email = (string)items[4].Value,
            };
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) { }

        public override bool CanConvert(System.Type objectType)
        {
            return typeof(ManageOrgchartGetUsersInBranchItem).IsAssignableFrom(objectType);
        }
    }
}
