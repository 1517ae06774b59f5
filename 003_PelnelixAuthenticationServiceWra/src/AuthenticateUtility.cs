/*
 * Authenticates a user against a remote login service and keeps the accepted user record in two
 * places: CurrentAuthData and a per-product registry key that later runs can reuse. All three
 * entry points start by checking the software expiry date against the local clock. They can then
 * reuse the stored record within the age limits that IsAccountExpired enforces, call
 * LoginServiceClient.IsValidUser, and copy the returned contact and its assets into a new
 * AuthenticatedUserData. AuthenticateSilent takes credentials from its caller, Authenticate can
 * fall back to a repeating login dialog, and AuthenticateSilentAsync runs on a worker thread and
 * reports through the AuthenticateSilentAsyncComplete event instead of dialogs.
 * ForceChangePassword and PelnelixCompany supply values that go into each record.
 */
using Pelnelix.Authentication.ServiceWrapper.EArgs;
using Pelnelix.Authentication.ServiceWrapper.Interfaces;
using Pelnelix.Authentication.ServiceWrapper.Localization;
using Pelnelix.Authentication.ServiceWrapper.ViewModel;
using Pelnelix.Lib.PortalApi;
using Pelnelix.Lib.PortalApi.Responses;
using System;
using System.Linq;
using System.Threading;

namespace Pelnelix.Authentication.ServiceWrapper
{
    /// <summary>
    /// Holds the settings and the current session; every message box and dialog shown here goes
    /// through AuthenticateUtilitySettings.DialogManager.
    /// </summary>
    public class AuthenticateUtility
    {
        #region Field

        #endregion

        #region Costructor
        /// <summary>
        /// Stores both arguments as given, without null checks; the settings object is kept by
        /// reference, so later changes to it affect every following call.
        /// </summary>
        public AuthenticateUtility(IntPtr parentWnd, AuthenticateUtilitySettings authenticateUtilitySettings)
        {
            this.AuthenticateUtilitySettings = authenticateUtilitySettings;
            this.ParentWnd = parentWnd;
        }
        #endregion

        #region Properties
        public AuthenticateUtilitySettings AuthenticateUtilitySettings { get; private set; }

        /// <summary>
        /// True whenever CurrentAuthData is non-null; it does not recheck expiry, so it stays true
        /// until a later call replaces or clears the record.
        /// </summary>
        public bool IsAuthenticate
        {
            get
            {
                return this.CurrentAuthData != null;
            }
        }

        /// <summary>
        /// Short-circuits on IsAuthenticate, so a missing record reads as false rather than
        /// dereferencing null.
        /// </summary>
        public bool IsPelnelixUser
        {
            get
            {
                return this.IsAuthenticate && this.CurrentAuthData.IsPelnelixUser;
            }
        }

        public IntPtr ParentWnd { get; private set; }

        /// <summary>
        /// Written only by the three authentication methods; AuthenticateSilentAsync writes it from
        /// its worker thread.
        /// </summary>
        public AuthenticatedUserData CurrentAuthData { get; private set; }
        #endregion

        #region Events
        /// <summary>
        /// Raised on the thread started by AuthenticateSilentAsync, not on the caller's thread, so
        /// UI handlers must marshal back themselves. One call can raise it twice, first with
        /// MustChangePassword and then with Authenticated.
        /// </summary>
        public event EventHandler<AuthenticateSilentAsyncEventArgs> AuthenticateSilentAsyncComplete;
        #endregion

        #region Public Method
        /// <summary>
        /// Metodo di autenticazione silenziosa
        /// </summary>
        /// <param name="isExpired">indica se l'uso del software è scaduto</param>
        /// <param name="userName">nome utente</param>
        /// <param name="password">password</param>
        /// <returns>true se l'utente è autenticato</returns>
        public bool AuthenticateSilent(out bool isExpired, string userName, string password)
        {
            // isExpired becomes true only when the expiry date has passed; every other failure
            // leaves it false, so callers must use the return value to learn whether the login
            // succeeded.
            isExpired = false;
            AuthenticatedUserData currentAuthData = null;

            bool dataUpdated = false;

            try
            {
                // Local clock time, not a network time. ExpireDate is compared inclusively, so at
                // exactly ExpireDate the software already counts as expired.
                DateTime nistDate = DateTime.Now;

                //Data di scadenza dell'uso del software
                if (this.AuthenticateUtilitySettings.ExpireDate != null && nistDate >= this.AuthenticateUtilitySettings.ExpireDate.Value)
                {
                    // On expiry no message is shown, and CurrentAuthData keeps whatever value it
                    // had before.
                    isExpired = true;
                    currentAuthData = null;
                }
                else
                {
                    var client = LoginServiceClient.GetInstance(this.AuthenticateUtilitySettings.ServiceEndPoint);

                    LoggedUserContact user = null;
                    // A blank or whitespace password skips the service call, so user stays null
                    // and the invalid username or password message appears.
                    if (!string.IsNullOrWhiteSpace(password))
                        user = client.IsValidUser(userName, password, this.AuthenticateUtilitySettings.ProductName, this.AuthenticateUtilitySettings.ProductVersion, this.AuthenticateUtilitySettings.UseTrustedAuthentication);

                    if (user != null)
                    {
                        // IsBanned produces the same message as unknown credentials, while a false
                        // CanOpenTicket produces the BannedUser text; each failure shows exactly
                        // one message and returns false.
                        if (!user.IsBanned)
                        {
                            if (user.CanOpenTicket)
                            {
                                // The company id from the server decides IsPelnelixUser, which
                                // later selects the offline day limit in IsAccountExpired.
                                bool ispelnelixUser = this.PelnelixCompany(user.CompanyId);

                                bool getNewLoginData = false;

                                // When the server demands a new password, the change dialog opens
                                // first. If the user cancels it, getNewLoginData becomes true, no
                                // record is built and the method returns false without a message.
                                // If the user completes it, ForceChangePassword has already
                                // written the new password into user.TicketPsw, which is copied
                                // below, while Password keeps the value the caller passed in.
                                if (user.MustChangePassword)
                                    getNewLoginData = !this.ForceChangePassword(user);

                                if (!getNewLoginData)
                                {
                                    // Copies every contact field into a new record with its own
                                    // Asset list. LoginTime set to now starts the offline window
                                    // that IsAccountExpired measures. If user.Assets were null,
                                    // Select would throw and the catch below would handle it.
                                    currentAuthData = new AuthenticatedUserData
                                    {
                                        IsPelnelixUser = ispelnelixUser,
                                        AuthenticatedInTrustedMode = user.AutenticatedInTrustedMode,
                                        LoginTime = DateTime.Now,
                                        InMaintenance = user.InMaintenance,
                                        CompanyName = user.CompanyName,
                                        AdditionlInfo = user.ProductAdditionlInfoes,
                                        UserName = userName,
                                        AccountId = user.AccountId,
                                        Password = password,
                                        Name = user.Name,
                                        LicenceToken = user.LicenceToken,
                                        Surname = user.Surname,
                                        PasswordExpires = user.PasswordExpires,
                                        CanOpenTicket = user.CanOpenTicket,
                                        CompanyId = user.CompanyId,
                                        ContactName = user.ContactName,
                                        Email = user.Email,
                                        Id = user.ID,
                                        IsBanned = user.IsBanned,
                                        IsEducationalCompany = user.IsEducationalCompany,
                                        IsPortalAdmin = user.IsPortalAdmin,
                                        Role = user.Role,
                                        TicketPsw = user.TicketPsw,
                                        Assets = user.Assets.Select(x => new Asset()
                                        {
                                            Code = x.Code,
                                            Descr = x.Descr,
                                            Qty = x.Qty,
                                            QtyPackage = x.QtyPackage,
                                            RegistrationNumber = x.RegistrationNumber,
                                            SerialNumber = x.SerialNumber,
                                            SupportExpire = x.SupportExpire,
                                            SupportType = x.SupportType,
                                            CategoryId = x.CategoryId,
                                            MacroCategoryId = x.MacroCategoryId,
                                            ManufaturerId=x.ManufaturerId,
                                        }).ToList()
                                    };
                                    // Saved under RegistryKeyName so that a later Authenticate
                                    // without force, or AuthenticateSilentAsync, can reuse this
                                    // record.
                                    currentAuthData.SaveInRegistry(this.AuthenticateUtilitySettings.RegistryKeyName);
                                    dataUpdated = true;
                                }
                            }
                            else
                            {
                                this.AuthenticateUtilitySettings.DialogManager.ShowMessageBox(Locale.InvalidCredentials, Locale.BannedUser, IMessageBoxButton.OK, IMessageBoxImage.Hand);
                            }
                        }
                        else
                        {
                            this.AuthenticateUtilitySettings.DialogManager.ShowMessageBox(Locale.InvalidCredentials, Locale.InvalidUsernameOrPassword, IMessageBoxButton.OK, IMessageBoxImage.Hand);
                        }
                    }
                    else
                    {
                        this.AuthenticateUtilitySettings.DialogManager.ShowMessageBox(Locale.InvalidCredentials, Locale.InvalidUsernameOrPassword, IMessageBoxButton.OK, IMessageBoxImage.Hand);
                    }

                    // CurrentAuthData changes only on success; a failed attempt leaves any earlier
                    // session in place.
                    if (dataUpdated && currentAuthData != null)
                        this.CurrentAuthData = currentAuthData;
                }
            }
            catch (Exception)
            {
                // Any exception, including one from the service client, clears the session
                // silently; Authenticate also shows a generic error in this case.
                this.CurrentAuthData = null;
            }

            return currentAuthData != null;
        }


        /// <summary>
        /// Metodo di autenticazione
        /// </summary>
        /// <param name="isExpired">indica se l'uso del software è scaduto</param>
        /// <param name="force">indica se forzare l'autenticazione</param>
        /// <returns>true se l'utente è autenticato</returns>
        public bool Authenticate(out bool isExpired, bool force = false, bool avoidFormRequest = false, bool avoidServerRequestIfLoginDataPresent = false)
        {

            // avoidFormRequest suppresses the login dialog entirely, so without a usable stored
            // record the call simply fails. avoidServerRequestIfLoginDataPresent lets a stored
            // record skip the server only under the asset rule tested below.
            isExpired = false;
            AuthenticatedUserData currentAuthData = null;
            bool dataUpdated = false;

            try
            {
                // Local clock, compared with ExpireDate inclusively as in AuthenticateSilent.
                DateTime nistDate = DateTime.Now;

                //Data di scadenza dell'uso del software
                if (this.AuthenticateUtilitySettings.ExpireDate != null && nistDate >= this.AuthenticateUtilitySettings.ExpireDate.Value)
                {
                    isExpired = true;
                    currentAuthData = null;


                    // Unlike AuthenticateSilent, expiry is reported with a dialog. CurrentAuthData
                    // is left untouched and no login form follows.
                    this.AuthenticateUtilitySettings.DialogManager.ShowMessageBox(Locale.SoftwareExpired, Locale.SoftwareExpiredDescr, IMessageBoxButton.OK, IMessageBoxImage.Hand);
                }
                else
                {
                    // Values carried into the login form: after an over-age record only the user
                    // name is prefilled, and after force both the stored user name and the stored
                    // password are prefilled.
                    string oldUserName = null;
                    string oldUserPassword = null;
                    if (!force)
                    {
                        //Leggo dal registro se ci sono già i data dell'ultimo login. Se sono validi salto la form
                        currentAuthData = AuthenticatedUserData.LoadFromRegistry(this.AuthenticateUtilitySettings.RegistryKeyName, this.AuthenticateUtilitySettings.FallBackRegistryKeyNames);
                        // The record is looked up with the fallback key names from settings; null
                        // means nothing is stored, which leads straight to the form.
                        if (currentAuthData != null)
                        {
                            //test se scaduti i limiti di offline
                            if (this.IsAccountExpired(currentAuthData, nistDate))
                            {
                                // An over-age record still supplies the user name for the form,
                                // but never its password.
                                oldUserName = currentAuthData.UserName;
                                currentAuthData = null;
                            }
                            else
                            {
                                // The server is skipped only when
                                // avoidServerRequestIfLoginDataPresent is set, the record has at
                                // least one asset, and no asset has SupportExpire earlier than
                                // now. Example: two assets whose support ends next month keep the
                                // stored record unchanged. If one of them ended yesterday, or the
                                // list is empty, the stored credentials are sent to the service
                                // again.
                                if (!avoidServerRequestIfLoginDataPresent || currentAuthData.Assets == null || currentAuthData.Assets.Count == 0 || currentAuthData.Assets.Where(x => x.SupportExpire < nistDate).Count() != 0)
                                {
                                    //verifica se i dati di login presenti sono ancora validi (in futuro potrebbero essere revocati)
                                    var client = LoginServiceClient.GetInstance(this.AuthenticateUtilitySettings.ServiceEndPoint);

                                    var oldUserName2 = currentAuthData.UserName;
                                    var oldUserPassword2 = currentAuthData.Password;
                                    var user = client.IsValidUser(currentAuthData.UserName, currentAuthData.Password, this.AuthenticateUtilitySettings.ProductName, this.AuthenticateUtilitySettings.ProductVersion, this.AuthenticateUtilitySettings.UseTrustedAuthentication);
                                    // On this path only a null reply rejects the record, which
                                    // sends the user to the form; IsBanned and CanOpenTicket are
                                    // not examined here.
                                    if (user == null)
                                    {
                                        currentAuthData = null;
                                    }
                                    else
                                    {
                                        bool ispelnelixUser = this.PelnelixCompany(user.CompanyId);

                                        bool getNewLoginData = false;

                                        // If the forced change dialog is cancelled,
                                        // getNewLoginData is true and currentAuthData still holds
                                        // the record read from the registry. That stored record is
                                        // then accepted without showing the form.
                                        if (user.MustChangePassword)
                                            getNewLoginData = !this.ForceChangePassword(user);

                                        if (!getNewLoginData)
                                        {
                                            // LoginTime is reset to now, which restarts the
                                            // offline window counted by IsAccountExpired. The
                                            // stored user name and password are kept.
                                            currentAuthData = new AuthenticatedUserData
                                            {
                                                IsPelnelixUser = ispelnelixUser,
                                                LoginTime = nistDate,
                                                InMaintenance = user.InMaintenance,
                                                CompanyName = user.CompanyName,
                                                AdditionlInfo = user.ProductAdditionlInfoes,
                                                UserName = oldUserName2,
                                                Password = oldUserPassword2,
                                                Name = user.Name,
                                                AuthenticatedInTrustedMode = user.AutenticatedInTrustedMode,
                                                Surname = user.Surname,
                                                LicenceToken = user.LicenceToken,
                                                PasswordExpires = user.PasswordExpires,
                                                CanOpenTicket = user.CanOpenTicket,
                                                CompanyId = user.CompanyId,
                                                ContactName = user.ContactName,
                                                AccountId = user.AccountId,
                                                Email = user.Email,
                                                Id = user.ID,
                                                IsBanned = user.IsBanned,
                                                IsEducationalCompany = user.IsEducationalCompany,
                                                IsPortalAdmin = user.IsPortalAdmin,
                                                Role = user.Role,
                                                TicketPsw = user.TicketPsw,
                                                Assets = user.Assets.Select(x => new Asset()
                                                {
                                                    Code = x.Code,
                                                    Descr = x.Descr,
                                                    Qty = x.Qty,
                                                    QtyPackage = x.QtyPackage,
                                                    RegistrationNumber = x.RegistrationNumber,
                                                    SerialNumber = x.SerialNumber,
                                                    SupportExpire = x.SupportExpire,
                                                    SupportType = x.SupportType,
                                                    CategoryId = x.CategoryId,
                                                    MacroCategoryId = x.MacroCategoryId,
                                                    ManufaturerId=x.ManufaturerId,
                                                }).ToList(),
                                            };
                                            // Rewrites the registry record so the refreshed
                                            // LoginTime and server flags carry over to the next
                                            // run.
                                            currentAuthData.SaveInRegistry(this.AuthenticateUtilitySettings.RegistryKeyName);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //Leggo username e password dal registro se esistono
                        var forcedAuthdata = AuthenticatedUserData.LoadFromRegistry(this.AuthenticateUtilitySettings.RegistryKeyName, this.AuthenticateUtilitySettings.FallBackRegistryKeyNames);
                        // With force, the stored record only supplies prefill values.
                        // currentAuthData stays null, so the form is always reached unless
                        // avoidFormRequest is set.
                        if (forcedAuthdata != null)
                        {
                            oldUserName = forcedAuthdata.UserName;
                            oldUserPassword = forcedAuthdata.Password;
                        }
                    }

                    // isCanceled separates a user cancel from a failed check; the difference
                    // matters for the force rule applied after the loop.
                    bool isCanceled = false;
                    // The form opens only when no usable record was found and avoidFormRequest is
                    // false.
                    if (currentAuthData == null && !avoidFormRequest)
                    {
                        //Al momento non ci sono dati relativi all'autenticazione per cui chiedo all'utente...
                        var loginViewModel = new LoginViewModel()
                        {
                            UserHistory = LatestUserNames.LoadFromRegistry(this.AuthenticateUtilitySettings.RegistryKeyName),
                            UserName = oldUserName,
                            Password = oldUserPassword
                        };

                        // Repeats until a login succeeds or the dialog returns false or null. Each
                        // rejected attempt shows one message and reopens the same view model, so
                        // the values the user typed persist.
                        while (!dataUpdated && !isCanceled)
                        {
                            // A new dialog instance is requested on every pass, while
                            // loginViewModel is shared across all passes.
                            ILoginDialog ld = this.AuthenticateUtilitySettings.DialogManager.GetLoginDialogInstance(loginViewModel);
                            bool? result = ld.ShowLoginDialog(this.AuthenticateUtilitySettings);

                            // A null dialog result counts as a cancel, just like false.
                            if (result != null && result.Value)
                            {
                                var client = LoginServiceClient.GetInstance(this.AuthenticateUtilitySettings.ServiceEndPoint);

                                var passwordAttempt = loginViewModel.Password;
                                LoggedUserContact user = null;
                                // The same blank-password rule as in AuthenticateSilent applies:
                                // no service call, then the invalid credentials message.
                                if (!string.IsNullOrWhiteSpace(passwordAttempt))
                                    user = client.IsValidUser(loginViewModel.UserName, passwordAttempt, this.AuthenticateUtilitySettings.ProductName, this.AuthenticateUtilitySettings.ProductVersion, this.AuthenticateUtilitySettings.UseTrustedAuthentication);

                                if (user != null)
                                {
                                    if (!user.IsBanned)
                                    {
                                        if (user.CanOpenTicket)
                                        {
                                            bool ispelnelixUser = this.PelnelixCompany(user.CompanyId);

                                            bool getNewLoginData = false;

                                            // A cancelled password change shows no message and
                                            // simply reopens the login dialog.
                                            if (user.MustChangePassword)
                                                getNewLoginData = !this.ForceChangePassword(user);

                                            if (!getNewLoginData)
                                            {
                                                currentAuthData = new AuthenticatedUserData
                                                {
                                                    IsPelnelixUser = ispelnelixUser,
                                                    LoginTime = DateTime.Now,
                                                    InMaintenance = user.InMaintenance,
                                                    AuthenticatedInTrustedMode = user.AutenticatedInTrustedMode,
                                                    CompanyName = user.CompanyName,
                                                    AdditionlInfo = user.ProductAdditionlInfoes,
                                                    UserName = loginViewModel.UserName,
                                                    Password = loginViewModel.Password,
                                                    Name = user.Name,
                                                    LicenceToken = user.LicenceToken,
                                                    AccountId = user.AccountId,
                                                    Surname = user.Surname,
                                                    PasswordExpires = user.PasswordExpires,
                                                    CanOpenTicket = user.CanOpenTicket,
                                                    CompanyId = user.CompanyId,
                                                    ContactName = user.ContactName,
                                                    Email = user.Email,
                                                    Id = user.ID,
                                                    IsBanned = user.IsBanned,
                                                    IsEducationalCompany = user.IsEducationalCompany,
                                                    IsPortalAdmin = user.IsPortalAdmin,
                                                    Role = user.Role,
                                                    TicketPsw = user.TicketPsw,
                                                    Assets = user.Assets.Select(x => new Asset()
                                                    {
                                                        Code = x.Code,
                                                        Descr = x.Descr,
                                                        Qty = x.Qty,
                                                        QtyPackage = x.QtyPackage,
                                                        RegistrationNumber = x.RegistrationNumber,
                                                        SerialNumber = x.SerialNumber,
                                                        SupportExpire = x.SupportExpire,
                                                        SupportType = x.SupportType,
                                                        CategoryId = x.CategoryId,
                                                        MacroCategoryId = x.MacroCategoryId,
                                                        ManufaturerId=x.ManufaturerId,
                                                    }).ToList(),
                                                };
                                                // After a successful login the record is saved, the
                                                // user name moves to the front of the history, and
                                                // the history is saved under the same key.
                                                currentAuthData.SaveInRegistry(this.AuthenticateUtilitySettings.RegistryKeyName);

                                                loginViewModel.UserHistory.AddUserHistory(loginViewModel.UserName);
                                                loginViewModel.UserHistory.SaveInRegistry(this.AuthenticateUtilitySettings.RegistryKeyName);
                                                dataUpdated = true;
                                            }
                                        }
                                        else
                                        {
                                            // As in AuthenticateSilent, a false CanOpenTicket
                                            // shows the BannedUser text, while IsBanned shows the
                                            // invalid username or password text.
                                            this.AuthenticateUtilitySettings.DialogManager.ShowMessageBox(Locale.InvalidCredentials, Locale.BannedUser, IMessageBoxButton.OK, IMessageBoxImage.Hand);
                                        }
                                    }
                                    else
                                    {
                                        this.AuthenticateUtilitySettings.DialogManager.ShowMessageBox(Locale.InvalidCredentials, Locale.InvalidUsernameOrPassword, IMessageBoxButton.OK, IMessageBoxImage.Hand);
                                    }
                                }
                                else
                                {
                                    this.AuthenticateUtilitySettings.DialogManager.ShowMessageBox(Locale.InvalidCredentials, Locale.InvalidUsernameOrPassword, IMessageBoxButton.OK, IMessageBoxImage.Hand);
                                }


                            }
                            else
                            {
                                // Cancelling ends the loop with currentAuthData still null.
                                isCanceled = true;
                            }
                        }
                    }

                    // A forced login that the user cancels keeps the previous session. Every other
                    // outcome, including a non-forced cancel or avoidFormRequest with no record,
                    // overwrites CurrentAuthData, possibly with null. The return value follows the
                    // local record, so a cancelled forced login returns false even though
                    // IsAuthenticate may still be true.
                    if (!(isCanceled && force))
                        this.CurrentAuthData = currentAuthData;
                }
            }
            catch (Exception)
            {
                // Any exception shows a generic error dialog and clears the session.
                this.AuthenticateUtilitySettings.DialogManager.ShowMessageBox(Locale.GenericError, Locale.GenericErrorDescr, IMessageBoxButton.OK, IMessageBoxImage.Hand);
                this.CurrentAuthData = null;
            }


            return currentAuthData != null;
        }

        /// <summary>
        /// metodo di autenticazione asincrona
        /// </summary>
        public void AuthenticateSilentAsync()
        {
            // Runs on a new foreground thread and returns at once. Results arrive only through
            // AuthenticateSilentAsyncComplete, and no dialog is shown on any path.
            Thread thread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    DateTime nistDate = DateTime.Now;

                    //Data di scadenza dell'uso del software
                    if (this.AuthenticateUtilitySettings.ExpireDate != null && nistDate >= this.AuthenticateUtilitySettings.ExpireDate.Value)
                    {
                        // On expiry the event args carry both localized texts so the handler can
                        // display them; CurrentAuthData is not touched.
                        this.AuthenticateSilentAsyncComplete?.Invoke(this, new AuthenticateSilentAsyncEventArgs()
                        {
                            Result = AuthenticateSilentAsyncResult.SoftwareExpired,
                            ErrorMessage1 = Locale.SoftwareExpired,
                            ErrorMessage2 = Locale.SoftwareExpiredDescr
                        });
                    }
                    else
                    {
                        // Works only from the stored record, with no credential parameters. When
                        // nothing is stored, NoDataForAuthenticate is raised and CurrentAuthData
                        // is then set to null.
                        AuthenticatedUserData currentAuthData = AuthenticatedUserData.LoadFromRegistry(this.AuthenticateUtilitySettings.RegistryKeyName, this.AuthenticateUtilitySettings.FallBackRegistryKeyNames);
                        if (currentAuthData != null)
                        {
                            //test se scaduti i limiti di offline
                            if (this.IsAccountExpired(currentAuthData, nistDate))
                            {
                                // Raises AccountExpired and clears the session; Authenticated is
                                // not raised afterwards.
                                currentAuthData = null;
                                this.AuthenticateSilentAsyncComplete?.Invoke(this, new AuthenticateSilentAsyncEventArgs()
                                {
                                    Result = AuthenticateSilentAsyncResult.AccountExpired,
                                });
                            }
                            else
                            {
                                //verifica se i dati di login presenti sono ancora validi (in futuro potrebbero essere revocati)
                                var client = LoginServiceClient.GetInstance(this.AuthenticateUtilitySettings.ServiceEndPoint);

                                var oldUserName = currentAuthData.UserName;
                                var oldUserPassword = currentAuthData.Password;
                                // The server is always contacted on this path; there is no
                                // counterpart to avoidServerRequestIfLoginDataPresent.
                                var user = client.IsValidUser(currentAuthData.UserName, currentAuthData.Password, this.AuthenticateUtilitySettings.ProductName, this.AuthenticateUtilitySettings.ProductVersion, this.AuthenticateUtilitySettings.UseTrustedAuthentication);
                                if (user == null)
                                {
                                    currentAuthData = null;
                                    this.AuthenticateSilentAsyncComplete?.Invoke(this, new AuthenticateSilentAsyncEventArgs()
                                    {
                                        Result = AuthenticateSilentAsyncResult.InvalidCredentials,
                                    });
                                }
                                else
                                {
                                    bool ispelnelixUser = this.PelnelixCompany(user.CompanyId);

                                    // A required password change is reported as MustChangePassword
                                    // without opening a dialog. currentAuthData still holds the
                                    // registry record, which is then stored in CurrentAuthData and
                                    // followed by an Authenticated event.
                                    bool getNewLoginData = user.MustChangePassword;
                                    if (!getNewLoginData)
                                    {
                                        // The rebuilt record resets LoginTime in memory only. It
                                        // is not saved to the registry, so the stored LoginTime
                                        // stays as it was.
                                        currentAuthData = new AuthenticatedUserData
                                        {
                                            IsPelnelixUser = ispelnelixUser,
                                            LoginTime = nistDate,
                                            InMaintenance = user.InMaintenance,
                                            CompanyName = user.CompanyName,
                                            AdditionlInfo = user.ProductAdditionlInfoes,
                                            UserName = oldUserName,
                                            Password = oldUserPassword,
                                            Name = user.Name,
                                            AuthenticatedInTrustedMode = user.AutenticatedInTrustedMode,
                                            Surname = user.Surname,
                                            LicenceToken = user.LicenceToken,
                                            PasswordExpires = user.PasswordExpires,
                                            CanOpenTicket = user.CanOpenTicket,
                                            CompanyId = user.CompanyId,
                                            ContactName = user.ContactName,
                                            AccountId = user.AccountId,
                                            Email = user.Email,
                                            Id = user.ID,
                                            IsBanned = user.IsBanned,
                                            IsEducationalCompany = user.IsEducationalCompany,
                                            IsPortalAdmin = user.IsPortalAdmin,
                                            Role = user.Role,
                                            TicketPsw = user.TicketPsw,
                                            Assets = user.Assets.Select(x => new Asset()
                                            {
                                                Code = x.Code,
                                                Descr = x.Descr,
                                                Qty = x.Qty,
                                                QtyPackage = x.QtyPackage,
                                                RegistrationNumber = x.RegistrationNumber,
                                                SerialNumber = x.SerialNumber,
                                                SupportExpire = x.SupportExpire,
                                                SupportType = x.SupportType,
                                                CategoryId = x.CategoryId,
                                                MacroCategoryId = x.MacroCategoryId,
                                                ManufaturerId=x.ManufaturerId,
                                            }).ToList(),
                                        };
                                    }
                                    else
                                    {
                                        this.AuthenticateSilentAsyncComplete?.Invoke(this, new AuthenticateSilentAsyncEventArgs()
                                        {
                                            Result = AuthenticateSilentAsyncResult.MustChangePassword,
                                        });
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.AuthenticateSilentAsyncComplete?.Invoke(this, new AuthenticateSilentAsyncEventArgs()
                            {
                                Result = AuthenticateSilentAsyncResult.NoDataForAuthenticate,
                            });
                        }

                        // Set on every path that passed the expiry check and threw no exception,
                        // so a failed check clears any earlier session.
                        this.CurrentAuthData = currentAuthData;

                        if (currentAuthData != null)
                        {
                            this.AuthenticateSilentAsyncComplete?.Invoke(this, new AuthenticateSilentAsyncEventArgs()
                            {
                                Result = AuthenticateSilentAsyncResult.Authenticated,
                            });
                        }
                    }
                }
                catch (Exception e)
                {
                    // An exception clears the session and passes both the exception message and
                    // its full text in the event args.
                    this.CurrentAuthData = null;
                    this.AuthenticateSilentAsyncComplete?.Invoke(this, new AuthenticateSilentAsyncEventArgs()
                    {
                        Result = AuthenticateSilentAsyncResult.GenericError,
                        ErrorMessage1 = e.Message,
                        ErrorMessage2 = e.ToString(),
                    });
                }
            }));

            thread.Start();
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Decides whether a stored record is too old to reuse. IsPelnelixUser selects which day
        /// limit applies, and a null limit means no age limit for that kind of user. Example: with
        /// LoginTime at day 0 and DaysAccountExpires set to 30, the record expires just after day
        /// 30. A record flagged PasswordExpires stays reusable for only one day after LoginTime,
        /// whatever the limit. Comparisons are strict, so at exactly the limit the record still
        /// counts as valid.
        /// </summary>
        private bool IsAccountExpired(AuthenticatedUserData currentAuthData, DateTime nistDate)
        {
            var expired = false;
            var lastAuthDate = currentAuthData.LoginTime;

            if (currentAuthData.IsPelnelixUser)
            {
                //test se non siamo andati offline per troppo tempo
                if (this.AuthenticateUtilitySettings.DaysPelnelixAccountExpires != null)
                    expired = nistDate > lastAuthDate.AddDays(this.AuthenticateUtilitySettings.DaysPelnelixAccountExpires.Value);
            }
            else
            {
                //test se non siamo andati offline per troppo tempo
                if (this.AuthenticateUtilitySettings.DaysAccountExpires != null)
                    expired = nistDate > lastAuthDate.AddDays(this.AuthenticateUtilitySettings.DaysAccountExpires.Value);
            }

            //Test se password chiede un aggiornamento
            if (!expired && currentAuthData.PasswordExpires)
            {
                expired = nistDate > lastAuthDate.AddDays(1);
            }

            return expired;
        }

        /// <summary>
        /// Opens the change-password dialog, seeded with the contact's Email as user name, its ID,
        /// and its TicketPsw as the old password. Returns true only when the dialog returns true,
        /// and then overwrites loggedContact.TicketPsw with the new password; this is why callers
        /// build their record after this call. A false or null result leaves the contact unchanged.
        /// </summary>
        private bool ForceChangePassword(LoggedUserContact loggedContact)
        {
            var setted = false;

            var changePasswordViewModel = new ChangePasswordViewModel
            {
                UserName = loggedContact.Email,
                UserId = loggedContact.ID,
                OldPassword = loggedContact.TicketPsw
            };

            var changePasswordDialog = this.AuthenticateUtilitySettings.DialogManager.GetChangePasswordDialogInstance(changePasswordViewModel);
            var cpd = changePasswordDialog.ShowChangePasswordDialog(this.AuthenticateUtilitySettings);

            setted = cpd != null && cpd.Value;
            if (setted)
                loggedContact.TicketPsw = changePasswordViewModel.NewPassword;

            return setted;
        }


        /// <summary>
        /// True for a fixed set of seven company ids. The result becomes IsPelnelixUser, which
        /// makes IsAccountExpired use DaysPelnelixAccountExpires instead of DaysAccountExpires.
        /// </summary>
        private bool PelnelixCompany(long companyId)
        {
            return companyId == 18 || companyId == 1 || companyId == 5 || companyId == 4 || companyId == 3 || companyId == 2 || companyId == 352657;
        }
        #endregion
    }
}
