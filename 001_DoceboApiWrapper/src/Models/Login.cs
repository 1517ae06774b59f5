/*
 * Builds form-encoded login bodies and holds the token responses. LoginRequest produces an OAuth2
 * password-grant body with client credentials and a fixed scope and grant type. Login2Request
 * produces a body with only the user name and password. Login2Response wraps its token values in a
 * data object, while LoginResponse has them at the top level.
 */
using System.Web;

namespace DoceboApiWrapper.Models
{
    public class LoginRequest
    {
        public LoginRequest(string clientId, string clientSecret, string userName, string password)
        {
            this.client_id = clientId;
            this.client_secret = clientSecret;
            this.password = password;
            this.username = userName;
        }

        public string client_id { get; set; }
        public string client_secret { get; set; }
        /// <summary>
        /// scope and grant_type are read-only constants, so every body built here asks for scope
        /// api with the password grant.
        /// </summary>
        public string scope { get { return "api"; } }
        public string password { get; set; }
        public string grant_type { get { return "password"; } }
        public string username { get; set; }

        public string GetPostData()
        {
            // Only the password passes through HttpUtility.UrlEncode, so characters such as & or =
            // in it stay inside its own field. For "a&b", the body carries password=a%26b.
            return "client_id=" + this.client_id + "&client_secret=" + this.client_secret + "&scope=" + this.scope +
                            "&grant_type=" + this.grant_type + "&username=" + this.username + "&password=" + HttpUtility.UrlEncode(this.password);
        }
    }

    public class Login2Request
    {
        public Login2Request(string userName, string password)
        {
            this.password = password;
            this.username = userName;
        }

        public string password { get; set; }
        public string username { get; set; }

        public string GetPostData()
        {
            // Same layout as above without the client fields: username=, the user name, then
            // &password= and the encoded password.
            return "username=" + this.username + "&password=" + HttpUtility.UrlEncode( this.password);
        }
        
    }

    public class Login2Response
    {
        public Login2ResponseData data { get; set; }
        /*
{
    "data": {
        "id_user": 60,
        "access_token": "<access_token>",
        "expires_in": 3600,
        "token_type": "bearer",
        "scope": "full",
        "refresh_token": "<refresh_token>",
        "reenter_cc": false
    }
}
        */
    }

    public class Login2ResponseData
    {
        public int id_user { get; set; }
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }
        public string scope { get; set; }
        public string refresh_token { get; set; }
        public string reenter_cc { get; set; }
    }

    public class LoginResponse
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }
        public string scope { get; set; }
        public string refresh_token { get; set; }

        /*
        {
  "access_token": "<access_token>",
  "expires_in": 7200,
  "token_type": "bearer",
  "scope": "read",
  "refresh_token": "<refresh_token>"
}
        */
    }
}
