/*
 * Body and response for renaming an org chart branch.
 */
using Newtonsoft.Json;

namespace DoceboApiWrapper.Models
{
    public class ManageOrgchartUpdateSchema
    {
        public ManageOrgchartUpdateSchema(string name)
        {
            // The same name is written into both the en and it translations; code stays null until
            // set.
            translations = new ManageOrgchartUpdateTranslations { en = name, it = name };
        }


        /// <summary>
        /// Codice 
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// Traduzioni
        /// </summary>
        public ManageOrgchartUpdateTranslations translations { get; set; }
  
    }


    /// <summary>
    /// Traduzioni per il ramo orgchart
    /// </summary>
    public class ManageOrgchartUpdateTranslations : ManageOrgchartCreateTranslations { }


    public class ManageOrgchartUpdateResponse
    {
        public ManageOrgchartUpdateData data { get; set; }
        public string version { get; set; }
    }

    public class ManageOrgchartUpdateData
    {
        public int branch_id { get; set; }
    }
}
