using System.Collections.Generic;

using Newtonsoft.Json;
using System.Linq;

namespace DoceboApiWrapper.Models
{

    
    /// <summary>
    /// Create payload. The getter-only properties always send the same validation, date format and
    /// timezone values.
    /// </summary>
    public class ManageUserCreateSchema
    {
        /// <summary>
        /// Nome utente dell’utente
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
        /// Stato di validazione dell’email. 1 = verificata 0 = non verificata
        /// </summary>
        public int email_validation_status { get { return 1; } }

        /// <summary>
        /// Utente valido o no. La sospensione temporanea non è supportata.
        /// </summary>
        public int valid { get { return 1; } }

        /// <summary>
        /// L’utente ha la possibilità di gestire gli utenti che ha creato? Sì (true - default), no (false)
        /// </summary>
        public bool can_manage_subordinates { get; set; }

        /// <summary>
        /// Formato data dell’utente
        /// </summary>
        public string date_format { get { return "it"; } }

        /// <summary>
        /// Timezone. Values: https://docs.docebo.com/api/docebo-learn/latest/POST/manage/v1/user/create
        /// </summary>
        public string timezone { get { return "Europe/Rome"; } }

        /// <summary>
        /// Written as an object keyed by field ids "1" and "7" through the converter.
        /// </summary>
        public ManageUserCreateAdditionalField additional_fields { get; set; }

        /// <summary>
        /// Written as {branchId: option}; if it is null, JSON null is sent.
        /// </summary>
        public ManageUserCreateSelectOrgchart select_orgchart { get; set; }

        /// <summary>
        /// Livello da attribuire all’utente: da 3 a 6. Default 4. Il livello non può superare quello del superadmin che crea l’utente
        /// </summary>
        public int level { get; set; }

    }

    [JsonConverter(typeof(ManageUserCreateAdditionalFieldSerializer))]
    public class ManageUserCreateAdditionalField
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

    /// <summary>
    /// Same field-id mapping as the update converter, so the two must change together if the
    /// platform field ids change.
    /// </summary>
    public class ManageUserCreateAdditionalFieldSerializer : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var item = value as ManageUserCreateAdditionalField;

            writer.WriteStartObject();

            // Field id "1" carries CrmId; it must match the id configured on the platform.
            writer.WritePropertyName("1"); // Id of custom additional field
            serializer.Serialize(writer, item.CrmId);

            // Field id "7" carries Company.
            writer.WritePropertyName("7"); // Id of custom additional field
            serializer.Serialize(writer, item.Company);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Positional read; the first two properties are taken whatever their keys, and fewer than
        /// two throws.
        /// </summary>
        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jsonObj = Newtonsoft.Json.Linq.JObject.Load(reader);

            var items = jsonObj.Properties().ToList();
            return new ManageUserCreateAdditionalField
            {
                CrmId = (string)items[0].Value,
                Company = (string)items[1].Value
            };
        }

        public override bool CanConvert(System.Type objectType)
        {
            return typeof(ManageUserCreateAdditionalField).IsAssignableFrom(objectType);
        }
    }

    public class ManageUserCreateResponse
    {
        public ManageUserCreateData data { get; set; }
    }

    public class ManageUserCreateData
    {
        /// <summary>
        /// message starts as an empty list, so callers can enumerate it even before deserialization
        /// fills it.
        /// </summary>
        public ManageUserCreateData()
        {
            message = new List<ManageUserCreateMessage>();
        }
        public List<ManageUserCreateMessage> message { get; set; }
        public bool confirmation_needed { get; set; }
        public bool success { get; set; }
        public int user_id { get; set; }
    }

    public class ManageUserCreateMessage
    {
        /// <summary>
        /// id is a string here but a nullable int in the update message.
        /// </summary>
        public string id { get; set; }
        public string message { get; set; }
    }
}
