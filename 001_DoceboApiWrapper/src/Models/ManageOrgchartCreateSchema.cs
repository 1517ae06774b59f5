/*
 * Request body for creating an org chart branch, which DoAuthPost serializes to JSON.
 */
using System.Security.Cryptography;
using System.Security.Principal;
using System.Web;
using Newtonsoft.Json;

namespace DoceboApiWrapper.Models
{
    public class ManageOrgchartCreateSchema  {
 
        public string code { get;  set; }
        public ManageOrgchartCreateTranslations translations { get; set; }
        /// <summary>
        /// A non-nullable int, so it is serialized as 0 when it is never set.
        /// </summary>
        public int id_parent { get; set; }

        public ManageOrgchartCreateSchema(string name)
        {
            // Puts the one given name into both language slots.
            this.translations = new ManageOrgchartCreateTranslations() {  en = name,  it = name  };
        }
    }

    public class ManageOrgchartCreateTranslations
    {
            public string it { get; set; }

            public string en { get; set; }

    }
}
