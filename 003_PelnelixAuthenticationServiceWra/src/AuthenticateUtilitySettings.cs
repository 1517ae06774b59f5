using Pelnelix.Authentication.ServiceWrapper.Interfaces;
using System;
using System.Collections.Generic;

namespace Pelnelix.Authentication.ServiceWrapper
{
    public class AuthenticateUtilitySettings
    {
        public AuthenticateUtilitySettings()
        {

        }

        /// <summary>
        /// indirizzo del ws per l'autenticazione
        /// </summary>
        public string ServiceEndPoint { get; set; }

        /// <summary>
        /// Product subkey name. The username history is stored under
        /// HKEY_CURRENT_USER\Software\Pelnelix\&lt;name&gt;, and the same name is passed for the
        /// stored login data.
        /// </summary>
        public string RegistryKeyName { get; set; }

        /// <summary>
        /// data di scadenza dell'uso del software
        /// </summary>
        public DateTime? ExpireDate { get; set; }

        public string ProductName { get; set; }

        public Version ProductVersion { get; set; }

        public IDialogManager DialogManager { get; set; }

        /// <summary>
        /// giorni oltre il quale i dati di autenticazione non valgono più (Se posso andare Offline posso anche lasciare vuoto)
        /// </summary>
        public int? DaysPelnelixAccountExpires { get; set; }

        /// <summary>
        /// Offline limit in days for users not marked IsPelnelixUser. Null means no limit.
        /// </summary>
        public int? DaysAccountExpires { get; set; }

        /// <summary>
        /// indica se autenticare al ws in modalità trusted
        /// </summary>
        public bool UseTrustedAuthentication { get; set; }

        /// <summary>
        /// Chiave che verrà utilizzata come fallback del registry per il recupero dei dati da utilizzare per effettuare la login silente. La chiave
        /// verrà ricercata sotto HKEY_CURRENT_USER\Software\Pelnelix
        /// </summary>
        public List<string> FallBackRegistryKeyNames { get; set; }
    }
}
