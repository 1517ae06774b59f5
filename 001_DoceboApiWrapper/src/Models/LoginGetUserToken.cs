/*
 * Holds a user token response and builds login URLs that carry the token.
 */
namespace DoceboApiWrapper.Models
{

    public class LoginGetUserTokenRequest
    {
        public string username { get; set; }
    }

    public class LoginGetUserTokenResponse
    {
        public bool success { get; set; }
        public string token { get; set; }
        public int id_user { get; set; }
        // {"success":true,"token":"<token>","id_user":12345}

        internal string userName { get; set; }

        /// <summary>
        /// The joiner depends on whether url already contains "?": "x" gets "?r=site/loginRest…",
        /// while "x?a=1" gets "&amp;r=site/loginRest…". userName is internal and is not bound from
        /// JSON, so unless it is set, the userid value comes out empty.
        /// </summary>
        public string getCustomUrl(string url)
        {
            if (url.IndexOf("?") != -1)
                return url + "&r=site/loginRest&userid=" + userName + "&rest_token=" + this.token + "&auth_regen=1";
            else
                return url + "?r=site/loginRest&userid=" + userName + "&rest_token=" + this.token + "&auth_regen=1";
        }

        public string getUrl()
        {
            return "https://learn.pelnelix.it/lms/index.php?r=site/loginRest&userid=" + userName + "&rest_token=" + this.token + "&auth_regen=1";
        }
    }
}
