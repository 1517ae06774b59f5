namespace Pelnelix.Lib.PortalApi.Responses
{
    /// <summary>
    /// Result del send security code 
    /// /SendSecurityCode
    /// </summary>
    public enum SendSecurityCodeResult : int
    {
		/// <summary>Security code cannot be send</summary>
		//Impossibile inviare il codice di sicurezza.
		NotSend = 0,
		/// <summary>Send security code correctly</summary>
		//Codice di sicurezza inviato correttamente
		Ok = 1,
		/// <summary>Account does not exist in database</summary>
		//Email non trovata in database
		AccountNotValid = 2,
		/// <summary>A security code has already been sent less than 5 minutes ago. Code is not sent again.</summary>
		//E' stata richiesta un'altra password meno di 5 minuti fa. Non viene inviata un'altra password.
		Wait5Minutes = 3,
    }
}
