// Stand-in for the Docebo LMS REST API server, written from the requests and responses of
// 001 DoceboApiWrapper. Listens on 127.0.0.1 only and keeps users, branches and enrollments in
// memory; courses and catalogs are read from a JSON data file.
// Usage: mono DoceboStandIn.exe <port> <data.json> <user> <password>
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DoceboStandIn
{
    public class ApiError : Exception
    {
        public int Status { get; }
        public JObject Body { get; }

        public ApiError(int status, string message)
            : this(status, new JArray(message)) { }

        public ApiError(int status, string field, string message)
            : this(status, new JArray(new JObject { ["field"] = field, ["message"] = message })) { }

        private ApiError(int status, JArray messages) : base(messages.ToString(Formatting.None))
        {
            Status = status;
            Body = new JObject
            {
                ["name"] = ((HttpStatusCode)status).ToString(),
                ["message"] = messages,
                ["code"] = 0,
                ["status"] = status
            };
        }
    }

    public class User
    {
        public int Id;
        public string UserName, FirstName, LastName, Email, Password, Created;
        public int Level;
        public bool Valid = true, CanManageSubordinates;
        public JToken AdditionalFields;
        public List<int> Branches = new List<int>();
    }

    public class Branch
    {
        public int Id, Parent;
        public string Code;
        public JObject Titles;
    }

    public class Enrollment
    {
        public int UserId, CourseId;
        public string Status, Created;
    }

    public class Lms
    {
        private readonly string adminUser, adminPassword;
        private readonly JArray courses, catalogs;
        private readonly HashSet<string> tokens = new HashSet<string>();
        private readonly List<User> users = new List<User>();
        private readonly List<Branch> branches = new List<Branch>();
        private readonly List<Enrollment> enrollments = new List<Enrollment>();
        private int nextUserId = 1, nextBranchId = 1;

        public Lms(string dataFile, string user, string password)
        {
            var data = JObject.Parse(File.ReadAllText(dataFile));
            courses = (JArray)data["courses"] ?? new JArray();
            catalogs = (JArray)data["catalogs"] ?? new JArray();
            adminUser = user;
            adminPassword = password;
            branches.Add(new Branch { Id = 0, Parent = -1, Code = "root", Titles = new JObject { ["en"] = "root" } });
            users.Add(new User { Id = nextUserId++, UserName = user, FirstName = "Super", LastName = "Admin", Email = user + "@localhost", Password = password, Level = 3, Created = Now(), Branches = { 0 } });
        }

        private static string Now() => DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");

        private static JObject Data(JToken data) => new JObject { ["data"] = data, ["version"] = "1" };

        public JToken Handle(string method, string path, NameValueCollection query, string body, string authorization)
        {
            Match m;
            if (method == "POST" && path == "/oauth2/token")
            {
                // Any client_id and client_secret sent with the form are ignored in this stub, and
                // only the password grant is accepted; Docebo checks the OAuth client and also
                // accepts other grants such as refresh_token.
                var form = HttpUtility.ParseQueryString(body);
                if (form["grant_type"] != "password")
                    throw new ApiError(400, "grant_type", "Only the password grant is supported");
                return IssueToken(form["username"], form["password"]);
            }
            if (method == "POST" && path == "/manage/v1/user/login")
            {
                var form = HttpUtility.ParseQueryString(body);
                var token = IssueToken(form["username"], form["password"]);
                token["id_user"] = users[0].Id;
                token["reenter_cc"] = false;
                return new JObject { ["data"] = token };
            }

            CheckAuthorization(authorization);
            var json = method == "GET" || string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);

            if (method == "POST" && path == "/api/user/getToken") return GetUserToken((string)json["username"]);
            if (method == "GET" && path == "/manage/v1/user") return ListUsers(query);
            if (method == "POST" && path == "/manage/v1/user") return CreateUser(json);
            if (method == "DELETE" && path == "/manage/v1/user/delete") return DeleteUsers(json);
            if (method == "PUT" && path == "/manage/v1/user/add_to_branch") return AddToBranch(json);
            if (method == "PUT" && path == "/manage/v1/user/move_to_branch") return MoveToBranch(json);
            if (method == "PUT" && (m = Regex.Match(path, @"^/manage/v1/user/(\d+)$")).Success) return UpdateUser(int.Parse(m.Groups[1].Value), json);
            if (method == "GET" && path == "/manage/v1/orgchart") return BranchChildren(query);
            if (method == "POST" && path == "/manage/v1/orgchart") return CreateBranch(json);
            if (method == "PUT" && (m = Regex.Match(path, @"^/manage/v1/orgchart/(\d+)$")).Success) return UpdateBranch(int.Parse(m.Groups[1].Value), json);
            if (method == "DELETE" && (m = Regex.Match(path, @"^/manage/v1/orgchart/(\d+)$")).Success) return DeleteBranch(int.Parse(m.Groups[1].Value));
            if (method == "POST" && (m = Regex.Match(path, @"^/manage/v1/orgchart/(\d+)/move$")).Success) return MoveBranch(int.Parse(m.Groups[1].Value), json);
            if (method == "GET" && (m = Regex.Match(path, @"^/manage/v1/orgchart/(\d+)/users$")).Success)
            {
                var id = FindBranch(int.Parse(m.Groups[1].Value)).Id;
                return Data(new JObject { ["items"] = new JArray(users.Where(u => u.Branches.Contains(id)).Select(UserItem)) });
            }
            if (method == "GET" && path == "/learn/v1/enrollments") return ListEnrollments(query);
            if ((m = Regex.Match(path, @"^/learn/v1/enrollments/(\d+)/(\d+)$")).Success && (method == "POST" || method == "DELETE"))
                return Enroll(method == "POST", FindCourse(int.Parse(m.Groups[1].Value)), FindUser(int.Parse(m.Groups[2].Value)));
            if (method == "GET" && path == "/learn/v1/courses")
                return Data(new JObject { ["items"] = new JArray(courses.Select(CourseItem)) });
            if (method == "GET" && (m = Regex.Match(path, @"^/learn/v1/courses/(\d+)/los$")).Success) return LearningObjects(FindCourse(int.Parse(m.Groups[1].Value)));
            if (method == "GET" && path == "/learn/v1/catalog") return ListCatalogs(query);
            if (method == "GET" && path == "/learn/v1/catalog/calendar") return Calendar();
            if (method == "GET" && path == "/learn/v1/catalog/stream") return CatalogStream(query);
            throw new ApiError(404, "No route for " + method + " " + path);
        }

        /// <summary>
        /// Only the admin name and password from the command line get a token here, so users
        /// created through the API can never sign in, whereas Docebo accepts any valid user's
        /// credentials. Issued tokens stay valid until the process ends, despite the expires_in of
        /// 3600 seconds, while Docebo expires them. The refresh token is neither stored nor usable.
        /// </summary>
        private JObject IssueToken(string user, string password)
        {
            if (user != adminUser || password != adminPassword)
                throw new ApiError(401, "Invalid username and password combination");
            var token = Guid.NewGuid().ToString("N");
            tokens.Add(token);
            return new JObject
            {
                ["access_token"] = token,
                ["expires_in"] = 3600,
                ["token_type"] = "bearer",
                ["scope"] = "api",
                ["refresh_token"] = Guid.NewGuid().ToString("N")
            };
        }

        private void CheckAuthorization(string authorization)
        {
            var parts = (authorization ?? "").Split(new[] { ' ' }, 2);
            if (parts.Length != 2 || !parts[0].Equals("Bearer", StringComparison.OrdinalIgnoreCase) || !tokens.Contains(parts[1]))
                throw new ApiError(401, "Invalid or missing access token");
        }

        private static int? Int(NameValueCollection query, string name)
        {
            var value = query[name];
            if (string.IsNullOrEmpty(value)) return null;
            int result;
            if (!int.TryParse(value, out result)) throw new ApiError(400, name, name + " must be an integer");
            return result;
        }

        // The paging, sorting and total-count parameters the list requests send.
        private static JObject Page(IEnumerable<JObject> items, NameValueCollection query)
        {
            var all = items.ToList();
            int page = Int(query, "page") ?? 1, size = Int(query, "page_size") ?? 10;
            if (page < 1) throw new ApiError(400, "page", "page must be 1 or more");
            if (size < 1) throw new ApiError(400, "page_size", "page_size must be 1 or more");
            var pageItems = all.Skip((page - 1) * size).Take(size).ToList();
            var data = new JObject
            {
                ["items"] = new JArray(pageItems),
                ["count"] = pageItems.Count,
                ["has_more_data"] = page * size < all.Count,
                ["cursor"] = null,
                ["current_page"] = page,
                ["current_page_size"] = size
            };
            if (Int(query, "get_total_count") == 1)
            {
                data["total_count"] = all.Count;
                data["total_page_count"] = (all.Count + size - 1) / size;
            }
            return data;
        }

        private static IEnumerable<JObject> Sort(IEnumerable<JObject> items, NameValueCollection query, string defaultAttr, params string[] attrs)
        {
            var attr = query["sort_attr"] ?? defaultAttr;
            if (!attrs.Contains(attr)) throw new ApiError(400, "sort_attr", "sort_attr must be one of " + string.Join(", ", attrs));
            var dir = query["sort_dir"] ?? "asc";
            if (dir != "asc" && dir != "desc") throw new ApiError(400, "sort_dir", "sort_dir must be asc or desc");
            Func<JObject, string> key = o => (string)o[attr];
            return dir == "asc" ? items.OrderBy(key, StringComparer.OrdinalIgnoreCase) : items.OrderByDescending(key, StringComparer.OrdinalIgnoreCase);
        }

        // ---- users ----

        private User FindUser(int id) => users.FirstOrDefault(u => u.Id == id) ?? throw new ApiError(404, "User " + id + " not found");

        private JObject UserItem(User u) => new JObject
        {
            ["user_id"] = u.Id,
            ["username"] = u.UserName,
            ["first_name"] = u.FirstName,
            ["last_name"] = u.LastName,
            ["email"] = u.Email,
            ["uuid"] = "user-" + u.Id,
            ["creation_date"] = u.Created,
            ["status"] = u.Valid ? 1 : 0,
            ["language"] = "english",
            ["level"] = u.Level.ToString(),
            ["email_validation_status"] = 1,
            ["confirmed"] = "1",
            ["create_by_admin"] = "1",
            ["actions"] = new JArray()
        };

        private JToken GetUserToken(string userName)
        {
            var user = users.FirstOrDefault(u => u.UserName == userName);
            if (user == null) return new JObject { ["success"] = false };
            return new JObject { ["success"] = true, ["token"] = Guid.NewGuid().ToString("N"), ["id_user"] = user.Id };
        }

        private JToken ListUsers(NameValueCollection query)
        {
            IEnumerable<User> found = users;
            var branchId = Int(query, "branch_id");
            if (branchId.HasValue)
            {
                // selection_status 2 takes the branch with its descendants, otherwise the branch alone.
                var ids = Int(query, "selection_status") == 2 ? Subtree(FindBranch(branchId.Value).Id) : new List<int> { FindBranch(branchId.Value).Id };
                found = found.Where(u => u.Branches.Any(ids.Contains));
            }
            var pending = Int(query, "pending");
            if (pending.HasValue) found = found.Where(u => u.Valid == (pending.Value == 0));
            var search = query["search_text"];
            if (!string.IsNullOrWhiteSpace(search))
                found = found.Where(u => new[] { u.Id.ToString(), u.UserName, u.FirstName, u.LastName, u.Email }
                    .Any(s => s != null && s.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0));
            var items = found.Select(u => { var o = UserItem(u); o["lastname"] = u.LastName; o["firstname"] = u.FirstName; o["level_sort"] = u.Level.ToString("D2"); return o; }).ToList();
            var query2 = new NameValueCollection(query);
            if (query2["sort_attr"] == "level") query2["sort_attr"] = "level_sort";
            var sorted = Sort(items, query2, "username", "username", "firstname", "lastname", "level_sort").ToList();
            foreach (var o in sorted) { o.Remove("lastname"); o.Remove("firstname"); o.Remove("level_sort"); }
            return Data(Page(sorted, query));
        }

        private void ApplyUserFields(User user, JObject json)
        {
            var userName = (string)json["userid"];
            if (string.IsNullOrWhiteSpace(userName) || userName.Length < 3 || userName.Length > 50 || !Regex.IsMatch(userName, @"^[a-zA-Z0-9_@.\-]+$"))
                throw new ApiError(400, "userid", "userid must be 3-50 characters of letters, digits, _ @ . -");
            var email = (string)json["email"];
            if (string.IsNullOrWhiteSpace(email) || !email.Contains("@"))
                throw new ApiError(400, "email", "A valid email address is required");
            if (users.Any(u => u != user && u.UserName.Equals(userName, StringComparison.OrdinalIgnoreCase)))
                throw new ApiError(400, "userid", "The userid " + userName + " is already taken");
            if (users.Any(u => u != user && email.Equals(u.Email, StringComparison.OrdinalIgnoreCase)))
                throw new ApiError(400, "email", "The email " + email + " is already taken");
            var level = (int?)json["level"] ?? 4;
            if (level < 3 || level > 6) throw new ApiError(400, "level", "level must be between 3 and 6");
            user.UserName = userName;
            user.Email = email;
            user.FirstName = (string)json["firstname"];
            user.LastName = (string)json["lastname"];
            user.Password = (string)json["password"] ?? user.Password;
            user.Level = level;
            user.Valid = ((int?)json["valid"] ?? 1) == 1;
            user.CanManageSubordinates = (bool?)json["can_manage_subordinates"] ?? true;
            if (json["additional_fields"] is JObject fields) user.AdditionalFields = fields;
        }

        private JToken CreateUser(JObject json)
        {
            var user = new User { Created = Now() };
            ApplyUserFields(user, json);
            if (json["select_orgchart"] is JObject select)
            {
                foreach (var p in select.Properties())
                {
                    int id;
                    if (!int.TryParse(p.Name, out id) || branches.All(b => b.Id != id))
                        throw new ApiError(400, "select_orgchart", "Branch " + p.Name + " not found");
                    user.Branches.Add(id);
                }
            }
            if (user.Branches.Count == 0) user.Branches.Add(0);
            user.Id = nextUserId++;
            users.Add(user);
            return Data(new JObject { ["success"] = true, ["user_id"] = user.Id, ["confirmation_needed"] = false, ["message"] = new JArray() });
        }

        private JToken UpdateUser(int id, JObject json)
        {
            ApplyUserFields(FindUser(id), json);
            return Data(new JObject { ["success"] = true, ["updated_id"] = id, ["message"] = new JArray() });
        }

        private JToken DeleteUsers(JObject json)
        {
            var ids = json["user_ids"]?.Type == JTokenType.Array ? json["user_ids"].Values<int>().ToList() : new List<int>();
            var names = json["user_names"]?.Type == JTokenType.Array ? json["user_names"].Values<string>().ToList() : new List<string>();
            var doomed = users.Where(u => u != users[0] && (ids.Contains(u.Id) || names.Contains(u.UserName))).ToList();
            foreach (var u in doomed)
            {
                users.Remove(u);
                enrollments.RemoveAll(e => e.UserId == u.Id);
            }
            return Data(new JObject { ["success"] = doomed.Count > 0, ["deleted_user_ids"] = new JArray(doomed.Select(u => u.Id)) });
        }

        private void SplitIds(JObject json, out List<User> validUsers, out List<int> invalidUsers, out List<int> validBranches, out List<int> invalidBranches)
        {
            var userIds = json["user_ids"]?.Values<int>().ToList() ?? new List<int>();
            var branchIds = json["branch_ids"]?.Values<int>().ToList() ?? new List<int>();
            validUsers = users.Where(u => userIds.Contains(u.Id)).ToList();
            var known = validUsers.Select(u => u.Id).ToList();
            invalidUsers = userIds.Where(i => !known.Contains(i)).ToList();
            validBranches = branchIds.Where(i => branches.Any(b => b.Id == i)).ToList();
            invalidBranches = branchIds.Except(validBranches).ToList();
        }

        private JToken AddToBranch(JObject json)
        {
            SplitIds(json, out var validUsers, out var invalidUsers, out var validBranches, out var invalidBranches);
            var added = new JArray();
            var already = new JArray();
            foreach (var u in validUsers)
            {
                foreach (var b in validBranches)
                {
                    var pair = new JObject { ["branch_id"] = b, ["user_id"] = u.Id };
                    if (u.Branches.Contains(b)) { already.Add(pair); continue; }
                    u.Branches.Add(b);
                    added.Add(pair);
                }
            }
            var result = new JObject
            {
                ["success"] = invalidUsers.Count == 0 && invalidBranches.Count == 0,
                ["successfully_added_to_branch"] = added,
                ["already_added_to_branch"] = already,
                ["valid_user_ids"] = new JArray(validUsers.Select(u => u.Id)),
                ["invalid_user_ids"] = new JArray(invalidUsers),
                ["valid_branch_ids"] = new JArray(validBranches),
                ["invalid_branch_ids"] = new JArray(invalidBranches)
            };
            if (!(bool)result["success"])
            {
                result["errorCode"] = 400;
                result["errorMessage"] = "Unknown users or branches";
            }
            return Data(result);
        }

        private JToken MoveToBranch(JObject json)
        {
            SplitIds(json, out var validUsers, out var invalidUsers, out var validBranches, out var invalidBranches);
            var result = new JObject { ["success"] = invalidUsers.Count == 0 && invalidBranches.Count == 0 && validBranches.Count > 0 };
            if ((bool)result["success"])
            {
                foreach (var u in validUsers) u.Branches = validBranches.ToList();
                result["valid_user_ids"] = new JArray(validUsers.Select(u => u.Id));
                result["valid_branch_ids"] = new JArray(validBranches);
            }
            else
            {
                result["invalid_user_ids"] = new JArray(invalidUsers);
                result["invalid_branch_ids"] = new JArray(invalidBranches);
                result["errorCode"] = 400;
                result["errorMessage"] = validBranches.Count == 0 && invalidBranches.Count == 0 ? "No branch given" : "Unknown users or branches";
            }
            return new JObject { ["success"] = result };
        }

        // ---- org chart ----

        private Branch FindBranch(int id) => branches.FirstOrDefault(b => b.Id == id) ?? throw new ApiError(404, "Branch " + id + " not found");

        private List<int> Subtree(int id)
        {
            var result = new List<int> { id };
            for (var i = 0; i < result.Count; i++)
                result.AddRange(branches.Where(b => b.Parent == result[i]).Select(b => b.Id));
            return result;
        }

        // Nested-set numbering (iLeft/iRight) and depth of every branch, children ordered by id.
        private void Number(int id, int lev, ref int counter, Dictionary<int, int[]> numbers)
        {
            var left = counter++;
            foreach (var child in branches.Where(b => b.Parent == id).OrderBy(b => b.Id))
                Number(child.Id, lev + 1, ref counter, numbers);
            numbers[id] = new[] { left, counter++, lev };
        }

        private static string Title(Branch b, string lang)
        {
            var title = (string)b.Titles[lang];
            return !string.IsNullOrEmpty(title) ? title : b.Titles.Properties().Select(p => (string)p.Value).FirstOrDefault(v => !string.IsNullOrEmpty(v));
        }

        private JToken BranchChildren(NameValueCollection query)
        {
            var node = FindBranch(Int(query, "node_id") ?? 0);
            var lang = (query["lang"] ?? "en").Split(',')[0];
            var numbers = new Dictionary<int, int[]>();
            var counter = 1;
            Number(0, 0, ref counter, numbers);
            var search = query["search_text"];
            var items = branches.Where(b => b.Parent == node.Id)
                .Where(b => string.IsNullOrWhiteSpace(search) || (b.Code ?? "").IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0
                    || (Title(b, lang) ?? "").IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(b => new JObject
                {
                    ["id"] = b.Id,
                    ["code"] = b.Code,
                    ["can_manage"] = true,
                    ["has_children"] = branches.Any(c => c.Parent == b.Id),
                    ["title"] = Title(b, lang),
                    ["lev"] = numbers[b.Id][2],
                    ["iLeft"] = numbers[b.Id][0],
                    ["iRight"] = numbers[b.Id][1],
                    ["selected"] = 0,
                    ["selectable"] = 1
                });
            var sorted = Sort(items, query, "code", "code", "title").ToList();
            var data = new JObject
            {
                ["items"] = new JArray(sorted),
                ["count"] = sorted.Count,
                ["has_more_data"] = false,
                ["cursor"] = null,
                ["current_page"] = 1,
                ["current_page_size"] = sorted.Count,
                ["total_page_count"] = 1,
                ["total_count"] = sorted.Count,
                ["sort"] = new JArray(new JObject { ["sort_attr"] = query["sort_attr"] ?? "code", ["sort_dir"] = query["sort_dir"] ?? "asc" })
            };
            return Data(data);
        }

        private void ApplyBranchFields(Branch branch, JObject json)
        {
            var code = (string)json["code"];
            if (!string.IsNullOrEmpty(code) && branches.Any(b => b != branch && code.Equals(b.Code, StringComparison.OrdinalIgnoreCase)))
                throw new ApiError(400, "code", "The code " + code + " is already used by another branch");
            var titles = json["translations"] as JObject;
            if (titles == null || titles.Properties().All(p => string.IsNullOrWhiteSpace((string)p.Value)))
                throw new ApiError(400, "translations", "At least one translation is required");
            branch.Code = code;
            branch.Titles = titles;
        }

        private JToken CreateBranch(JObject json)
        {
            var branch = new Branch { Parent = FindBranch((int?)json["id_parent"] ?? 0).Id };
            ApplyBranchFields(branch, json);
            branch.Id = nextBranchId++;
            branches.Add(branch);
            return Data(new JObject { ["branch_id"] = branch.Id });
        }

        private JToken UpdateBranch(int id, JObject json)
        {
            if (id == 0) throw new ApiError(400, "The root branch cannot be changed");
            ApplyBranchFields(FindBranch(id), json);
            return Data(new JObject { ["branch_id"] = id });
        }

        private JToken MoveBranch(int id, JObject json)
        {
            var branch = FindBranch(id);
            var parent = FindBranch((int?)json["id_new_parent"] ?? 0);
            if (id == 0 || Subtree(id).Contains(parent.Id))
                throw new ApiError(400, "id_new_parent", "A branch cannot be moved under itself or its descendants");
            branch.Parent = parent.Id;
            return Data(new JObject { ["success"] = true });
        }

        private JToken DeleteBranch(int id)
        {
            var branch = FindBranch(id);
            if (id == 0) throw new ApiError(400, "The root branch cannot be deleted");
            if (branches.Any(b => b.Parent == id)) throw new ApiError(400, "Branch " + id + " has child branches");
            branches.Remove(branch);
            foreach (var u in users)
            {
                if (u.Branches.Remove(id) && u.Branches.Count == 0) u.Branches.Add(0);
            }
            return Data(new JObject { ["deleted_branch_id"] = id });
        }

        // ---- courses, enrollments, catalogs ----

        private JObject FindCourse(int id) => (JObject)courses.FirstOrDefault(c => (int)c["id"] == id) ?? throw new ApiError(404, "Course " + id + " not found");

        private static string Slug(JObject course) => Regex.Replace(((string)course["name"]).ToLowerInvariant(), "[^a-z0-9]+", "-").Trim('-');

        private JObject CourseItem(JToken c) => new JObject
        {
            ["id_course"] = c["id"],
            ["name"] = c["name"],
            ["uidCourse"] = "course-" + c["id"],
            ["description"] = c["description"],
            ["course_type"] = c["type"],
            ["selling"] = false,
            ["code"] = c["code"],
            ["slug_name"] = Slug((JObject)c),
            ["duration"] = c["duration"] ?? 0,
            ["language"] = c["language"],
            ["price"] = "0",
            ["is_new"] = "0",
            ["is_opened"] = "1",
            ["rating_option"] = "hide",
            ["credits"] = c["credits"] ?? 0,
            ["can_rate"] = false,
            ["can_self_unenroll"] = true,
            ["enrollment_policy"] = 1,
            ["max_attempts"] = null
        };

        private JToken LearningObjects(JObject course)
        {
            var items = ((JArray)course["learning_objects"] ?? new JArray()).Select(lo => new JObject
            {
                ["id_org"] = lo["id"],
                ["item_id"] = lo["id"],
                ["id_parent"] = lo["parent_id"] ?? 0,
                ["title"] = lo["title"],
                ["object_type"] = lo["type"],
                ["id_resource"] = lo["resource_id"],
                ["status"] = "not attempted"
            });
            return Data(new JObject { ["items"] = new JArray(items) });
        }

        private JToken ListEnrollments(NameValueCollection query)
        {
            var items = enrollments
                .Select(e => new { e, c = FindCourse(e.CourseId), u = FindUser(e.UserId) })
                .Where(x => string.IsNullOrWhiteSpace(query["status"]) || x.e.Status == query["status"])
                .Where(x => string.IsNullOrWhiteSpace(query["type"]) || (string)x.c["type"] == query["type"])
                .Select(x => new JObject
                {
                    ["id_user"] = x.u.Id,
                    ["username"] = x.u.UserName,
                    ["id_course"] = x.c["id"],
                    ["course_code"] = x.c["code"],
                    ["course_name"] = x.c["name"],
                    ["course_type"] = x.c["type"],
                    ["status"] = x.e.Status,
                    ["enrollment_date"] = x.e.Created
                });
            return Data(Page(items, query));
        }

        private JToken Enroll(bool enroll, JObject course, User user)
        {
            var courseId = (int)course["id"];
            var existing = enrollments.FirstOrDefault(e => e.CourseId == courseId && e.UserId == user.Id);
            if (enroll)
            {
                var enrolled = new JArray();
                if (existing == null)
                {
                    enrollments.Add(new Enrollment { CourseId = courseId, UserId = user.Id, Status = "subscribed", Created = Now() });
                    enrolled.Add(user.Id);
                }
                return Data(new JObject { ["enrolled"] = enrolled });
            }
            if (existing == null) throw new ApiError(404, "User " + user.Id + " is not enrolled in course " + courseId);
            enrollments.Remove(existing);
            return Data(new JObject { ["deleted_enrollment"] = 1 });
        }

        private IEnumerable<JObject> CatalogCourses(JToken catalog) =>
            ((JArray)catalog["courses"] ?? new JArray()).Select(id => FindCourse((int)id));

        private JToken ListCatalogs(NameValueCollection query)
        {
            var items = catalogs.Select(c => new JObject
            {
                ["catalogue_name"] = c["name"],
                ["catalogue_description"] = c["description"],
                ["catalogue_code"] = c["code"],
                ["catalogue_sort_attr"] = "name",
                ["catalogue_sort_dir"] = "asc",
                ["items_count"] = CatalogCourses(c).Count()
            });
            return Data(Page(items, query));
        }

        // Every session of the courses in the catalogs, one calendar item each.
        private JToken Calendar()
        {
            var items = new JArray();
            foreach (var course in catalogs.SelectMany(CatalogCourses).Distinct())
            {
                foreach (var s in (JArray)course["sessions"] ?? new JArray())
                {
                    items.Add(new JObject
                    {
                        ["course_id"] = course["id"],
                        ["course_type"] = course["type"],
                        ["course_code"] = course["code"],
                        ["course_name"] = course["name"],
                        ["course_description"] = course["description"],
                        ["course_language"] = course["language"],
                        ["session_id"] = s["id"],
                        ["session_name"] = s["name"],
                        ["start"] = s["start"],
                        ["end"] = s["end"],
                        ["all_day"] = 0,
                        ["can_enroll"] = true,
                        ["location"] = s["location"],
                        ["slug_name"] = Slug(course)
                    });
                }
            }
            return Data(new JObject { ["items"] = items });
        }

        private JToken CatalogStream(NameValueCollection query)
        {
            var ids = (query.GetValues("catalog_ids[]") ?? new string[0]).Select(v => int.TryParse(v, out var i) ? i : throw new ApiError(400, "catalog_ids", "catalog_ids must be integers")).ToList();
            if (ids.Count == 0) throw new ApiError(400, "catalog_ids", "catalog_ids is required");
            var items = new JArray();
            foreach (var id in ids)
            {
                var catalog = catalogs.FirstOrDefault(c => (int)c["id"] == id) ?? throw new ApiError(404, "Catalog " + id + " not found");
                foreach (var course in CatalogCourses(catalog))
                {
                    var courseId = (int)course["id"];
                    items.Add(new JObject
                    {
                        ["item_id"] = courseId,
                        ["item_type"] = course["type"],
                        ["item_code"] = course["code"],
                        ["item_name"] = course["name"],
                        ["item_slug"] = Slug(course),
                        ["item_description"] = course["description"],
                        ["item_language"] = course["language"],
                        ["number_of_courses"] = null,
                        ["item_rating_option"] = "hide",
                        ["is_new"] = false,
                        ["is_user_enrolled"] = enrollments.Any(e => e.CourseId == courseId && e.UserId == users[0].Id) ? 1 : 0,
                        ["item_visibility"] = 1,
                        ["item_policy"] = 1,
                        ["item_can_enroll"] = 1,
                        ["is_opened"] = 1
                    });
                }
            }
            return Data(new JObject { ["items"] = items });
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: DoceboStandIn.exe <port> <data.json> <user> <password>");
                return 2;
            }
            var lms = new Lms(args[1], args[2], args[3]);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("Docebo stand-in listening on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Serve(lms, context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                }
            }
        }

        private static void Serve(Lms lms, HttpListenerContext context)
        {
            var request = context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            JToken reply;
            int status = 200;
            try
            {
                lock (lms)
                {
                    reply = lms.Handle(request.HttpMethod, request.Url.AbsolutePath, HttpUtility.ParseQueryString(request.Url.Query), body, request.Headers["Authorization"]);
                }
            }
            catch (ApiError e)
            {
                status = e.Status;
                reply = e.Body;
            }
            catch (JsonException e)
            {
                status = 400;
                reply = new ApiError(400, "Malformed JSON body: " + e.Message).Body;
            }
            Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery + " -> " + status);
            var bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
