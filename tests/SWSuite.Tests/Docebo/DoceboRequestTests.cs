using System.Net;
using DoceboApiWrapper.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SWSuite.Tests.Docebo
{
    /// <summary>
    /// The request bodies, query strings and JSON converters the client builds, and its error parsing.
    /// </summary>
    public class DoceboRequestTests
    {
        /// <summary>
        /// The create body keys each additional field and the chosen branch by a numeric id rather
        /// than by property name, and these asserts pin those keys.
        /// </summary>
        [Fact]
        public void UserCreateBodyKeysAdditionalFieldsAndBranchById()
        {
            var body = JObject.Parse(JsonConvert.SerializeObject(new ManageUserCreateSchema
            {
                userid = "ann",
                level = (int)userLevel.User,
                additional_fields = new ManageUserCreateAdditionalField { CrmId = "42", Company = "ACME" },
                select_orgchart = new ManageUserCreateSelectOrgchart { BranchId = "7" }
            }));
            // CrmId is sent under key "1" and Company under key "7".
            Assert.Equal("42", (string)body["additional_fields"]["1"]);
            Assert.Equal("ACME", (string)body["additional_fields"]["7"]);
            // The branch id becomes the key and "1" its value, so branch 7 serializes as
            // {"7":"1"}.
            Assert.Equal("1", (string)body["select_orgchart"]["7"]);
            // level carries the enum's numeric value, 6 for User.
            Assert.Equal(6, (int)body["level"]);
            // valid is never set here, so 1 comes from the schema itself.
            Assert.Equal(1, (int)body["valid"]);
        }

        [Fact]
        public void UserUpdateBodySendsBothAdditionalFieldsEvenWhenNull()
        {
            var body = JObject.Parse(JsonConvert.SerializeObject(new ManageUserUpdateSchema
            {
                additional_fields = new ManageUserUpdateAdditionalField { CrmId = "9" }
            }));
            // The update body writes key "7" as JSON null when Company is unset instead of leaving
            // the key out.
            Assert.Equal("9", (string)body["additional_fields"]["1"]);
            Assert.Equal(JTokenType.Null, body["additional_fields"]["7"].Type);
        }

        /// <summary>
        /// The readers assign values by position, so the keys in a response need not match the ones
        /// written.
        /// </summary>
        [Fact]
        public void PositionalReadersTakeValuesInOrderWhateverTheKeys()
        {
            var created = JsonConvert.DeserializeObject<ManageUserCreateAdditionalField>("{\"3\":\"crm\",\"9\":\"company\"}");
            Assert.Equal(("crm", "company"), (created.CrmId, created.Company));
            var updated = JsonConvert.DeserializeObject<ManageUserUpdateAdditionalField>("{\"7\":\"crm\",\"1\":\"company\"}");
            Assert.Equal(("crm", "company"), (updated.CrmId, updated.Company));
            var user = JsonConvert.DeserializeObject<ManageOrgchartGetUsersInBranchResponse>(
                "{\"data\":{\"items\":[{\"id\":\"12\",\"a\":\"ann\",\"b\":\"Ann\",\"c\":\"Lee\",\"d\":\"ann@x.test\"}]}}").data.items[0];
            Assert.Equal((12, "ann", "Ann", "Lee", "ann@x.test"), (user.user_id, user.username, user.firs_name, user.last_name, user.email));
            // Fewer values than the reader expects throws ArgumentOutOfRangeException rather than
            // leaving a field null.
            Assert.Throws<System.ArgumentOutOfRangeException>(() => JsonConvert.DeserializeObject<ManageUserCreateAdditionalField>("{\"1\":\"crm\"}"));
        }

        [Fact]
        public void QueryStringsJoinTheSetFieldsWithoutALeadingAmpersand()
        {
            // Only the fields that are set appear, in each request's fixed order, joined by '&'
            // with none in front.
            Assert.Equal("pending=1&branch_id=3&selection_status=2&sort_attr=lastname&sort_dir=desc&page=2&page_size=5&get_total_count=0&search_text=ann",
                new ManageUserIndexRequest { pending = true, branch_id = 3, selection_status = selection_status_e.WithChildren, sort_attr = "lastname", sort_dir = sort_dir_e.Desc, page = 2, page_size = 5, get_total_count = false, search_text = "ann" }.GetPostData());
            // A whitespace-only search_text is dropped, and unset pending, paging and sort fields
            // are left out.
            Assert.Equal("selection_status=1", new ManageUserIndexRequest { selection_status = selection_status_e.WithOutChildren, search_text = " " }.GetPostData());
            Assert.Equal("branch_id=4&selection_status=2&get_total_count=1&page_size=20&only_first_level=1&page=1&sort_attr=code&sort_dir=asc&pending=0",
                new ManageUsersInBranchRequest { branch_id = 4, selection_status = 2, get_total_count = 1, page_size = 20, only_first_level = 1, page = 1, sort_attr = "code", sort_dir = sort_dir_e.Asc, pending = 0 }.GetPostData());
            Assert.Equal("node_id=5&lang=en,it&search_text=x&sort_attr=code&sort_dir=desc&get_actions=true",
                new ManageOrgchartIndexRequest { node_id = 5, lang = "en,it", search_text = "x", sort_attr = "code", sort_dir = sort_dir_e.Desc, get_actions = true }.GetPostData());
            Assert.Equal("type=classroom", new EnrollmentsListIndexRequest { type = "classroom" }.GetPostData());
            // A request with nothing set yields an empty string.
            Assert.Equal("", new ManageOrgchartIndexRequest().GetPostData());
        }

        [Fact]
        public void LoginFormsEncodeThePassword()
        {
            // The password is form-encoded, so its '&' and '=' cannot split it into extra fields.
            Assert.Equal("client_id=id&client_secret=sec&scope=api&grant_type=password&username=ann&password=a%26b%3dc",
                new LoginRequest("id", "sec", "ann", "a&b=c").GetPostData());
            // Login2Request encodes a space as '+'.
            Assert.Equal("username=ann&password=a+b", new Login2Request("ann", "a b").GetPostData());
        }

        [Fact]
        public void ErrorsWithoutAnHttpReplyParseToNull()
        {
            // A timeout carries no HTTP response, so both parsers return null instead of throwing.
            var timeout = new WebException("timed out", WebExceptionStatus.Timeout);
            Assert.Null(DoceboException.FromWebEx(timeout));
            Assert.Null(DoceboExceptionSimple.FromWebEx(timeout));
        }
    }
}
