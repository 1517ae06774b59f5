using System.Collections.Generic;

using Newtonsoft.Json;
using System.Linq;

namespace DoceboApiWrapper.Models
{
    /// <summary>
    /// Update payload. force_change, valid, date_format, timezone and email_validation_status are
    /// fixed by getter-only properties, so every update sends them and resets those settings.
    /// </summary>
    public class ManageUserUpdateSchema
    {
        /// <summary>
        /// ID dell’utente da modificare
        /// </summary>
        public string userid { get; set; }

        /// <summary>
        /// Indirizzo email utente
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// Password dell’utente
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// Nome
        /// </summary>
        public string firstname { get; set; }

        /// <summary>
        /// Cognome
        /// </summary>
        public string lastname { get; set; }

        /// <summary>
        /// Forzare cambio password al prossimo login
        /// </summary>
        public int force_change { get { return 0; } }

        /// <summary>
        /// Utente valido o no. La sospensione temporanea non è supportata.
        /// </summary>
        public int valid { get { return 1; } }

        /// <summary>
        /// Formato data dell’utente
        /// </summary>
        public string date_format { get { return "it"; } }

        /// <summary>
        /// Timezone. Values: https://docs.docebo.com/api/docebo-learn/latest/POST/manage/v1/user/create
        /// </summary>
        public string timezone { get { return "Europe/Rome"; } }

        /// <summary>
        /// L’utente ha la possibilità di gestire gli utenti che ha creato? Sì (true - default), no (false)
        /// </summary>
        public bool can_manage_subordinates { get; set; }

        /// <summary>
        /// Stato di validazione dell’email. 1 = verificata 0 = non verificata
        /// </summary>
        public int email_validation_status { get { return 1; } }

        /// <summary>
        /// Serialized through a converter that uses numeric field ids, not the property names.
        /// </summary>
        public ManageUserUpdateAdditionalField additional_fields { get; set; }

        /// <summary>
        /// Livello da attribuire all’utente: da 3 a 6. Default 4. Il livello non può superare quello del superadmin che crea l’utente
        /// </summary>
        public int level { get; set; }

    }

    /// <summary>
    /// Extra profile fields are keyed by numeric field id in JSON, so the property names never
    /// appear on the wire.
    /// </summary>
    [JsonConverter(typeof(ManageUserUpdateAdditionalFieldSerializer))]
    public class ManageUserUpdateAdditionalField
    {
        /// <summary>
        /// CrmId
        /// 
        /// </summary>
        public string CrmId { get; set; }

        /// <summary>
        /// Ragione sociale
        /// </summary>
        public string Company { get; set; }

    }

    public class ManageUserUpdateAdditionalFieldSerializer : JsonConverter
    {
        /// <summary>
        /// Always writes both keys; a null value is sent as JSON null, which may clear that field
        /// on the server.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var item = value as ManageUserUpdateAdditionalField;

            writer.WriteStartObject();

            // The ids "1" and "7" must match the field ids configured on the platform; changing
            // either sends the data to another field.
            writer.WritePropertyName("1"); // Id of custom additional field
            serializer.Serialize(writer, item.CrmId);

            writer.WritePropertyName("7"); // Id of custom additional field
            serializer.Serialize(writer, item.Company);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Reads by position, not by the "1"/"7" keys, so the object must list CrmId first; fewer
        /// than two properties throws.
        /// </summary>
        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jsonObj = Newtonsoft.Json.Linq.JObject.Load(reader);

            var items = jsonObj.Properties().ToList();
            return new ManageUserUpdateAdditionalField
            {
                CrmId = (string)items[0].Value,
                Company = (string)items[1].Value
            };
        }

        public override bool CanConvert(System.Type objectType)
        {
            return typeof(ManageUserUpdateAdditionalField).IsAssignableFrom(objectType);
        }
    }

    public class ManageUserUpdateResponse
    {
        public ManageUserUpdateData data { get; set; }
    }

    /// <summary>
    /// updated_id is nullable because a failed update returns no id.
    /// </summary>
    public class ManageUserUpdateData
    {
        public List<ManageUserUpdateMessage> message { get; set; }
        public bool success { get; set; }
        public int? updated_id { get; set; }
    }

    public class ManageUserUpdateMessage
    {
        public int? id { get; set; }
        public string message { get; set; }
    }
}
