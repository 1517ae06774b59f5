using Pelnelix.Lib.UI.WPF.Localization;
using System.Collections.ObjectModel;

namespace Pelnelix.Lib.UI.WPF.Models
{
    /// <summary>
    /// Clase rappresentante il tipo di autenticazione al SqlServer
    /// </summary>
    public class SqlAuthenticationMode
    {
        #region [ - GetList - ]

        /// <summary>
        /// Ritorna un ObservableCollection di SqlAuthenticationMode
        /// </summary>
        /// <returns></returns>
        public static ObservableCollection<SqlAuthenticationMode> GetList()
        {
            // The list order fixes the display order: SQL authentication first, trusted connection
            // second. Value 0 and 1 are what callers compare against, so keep them stable when
            // adding entries.
            var res = new ObservableCollection<SqlAuthenticationMode>();
            res.Add(new SqlAuthenticationMode() { Value = 0, Descr = SqlConnectionControl.SqlAuthentication });
            // Descr is read from the resource class at the moment of the call, so a list built
            // before a culture change keeps the old texts.
            res.Add(new SqlAuthenticationMode() { Value = 1, Descr = SqlConnectionControl.TrustedAuthentication });

            return res;
        }

        #endregion

        #region [ - Property - ]

        /// <summary>
        /// Valore di tipo autenticazione
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public int Value { get; set; }

        /// <summary>
        /// Descrizione del tipo di autenticazione
        /// </summary>
        /// <value>
        /// The descr.
        /// </value>
        public string Descr { get; set; } 
        #endregion
    }
}
