using System;
using System.Linq;
using System.Net;
using System.Threading;
using DoceboApiWrapper.EArgs;
using DoceboApiWrapper.Models;
using Xunit;
using DoceboClient = DoceboApiWrapper.Docebo;

namespace SWSuite.Tests.Docebo
{
    /// <summary>
    /// The client's jobs against the Docebo LMS stand-in. Each body runs in the AppDomain whose
    /// configuration points the client at the stand-in, so the lambdas capture nothing.
    /// </summary>
    public class DoceboJobTests : IClassFixture<DoceboServer>
    {
        private readonly DoceboServer server;

        public DoceboJobTests(DoceboServer server)
        {
            this.server = server;
        }

        private static int NewUser(DoceboClient api, string userName)
        {
            var created = api.UserCreate(userName, userName + "@example.test", "First " + userName, "Last " + userName, "pw", userLevel.User, false);
            Assert.True(created.data.success);
            return created.data.user_id;
        }

        /// <summary>
        /// Adds a branch under parent and returns the new branch id. Its title is the code plus "
        /// name", so code "org-child" gives the title "org-child name" that the org-chart fact
        /// checks.
        /// </summary>
        private static int NewBranch(DoceboClient api, string code, int parent)
        {
            return api.BranchAddChild(new ManageOrgchartCreateSchema(code + " name") { code = code, id_parent = parent }).data.branch_id;
        }

        /// <summary>
        /// Blocks until the completion event of an async call fires, then returns the event's
        /// arguments. The handler is attached before start runs, so a call that completes at once
        /// still sets the flag. The wait is capped at ten seconds, so an event that never comes
        /// fails the test instead of hanging it.
        /// </summary>
        private static T WaitFor<T>(Action<EventHandler<T>> subscribe, Action start) where T : EventArgs
        {
            T args = null;
            // The handler may run on another thread, so this event is what tells the test thread
            // that args has been filled in.
            var done = new ManualResetEvent(false);
            subscribe((s, e) => { args = e; done.Set(); });
            start();
            Assert.True(done.WaitOne(10000), "completion event not raised");
            return args;
        }

        /// <summary>
        /// The token returned by Login becomes the client's Authorization value with a "Bearer "
        /// prefix. A listing call made afterwards succeeds and returns courses, which shows that
        /// the header is sent.
        /// </summary>
        [Fact]
        public void LoginSetsTheBearerTokenUsedByLaterCalls() => server.Run(() =>
        {
            var api = new DoceboClient();
            var response = api.Login(DoceboServer.User, DoceboServer.Password);
            Assert.Equal("Bearer " + response.access_token, api.Authorization);
            Assert.NotEmpty(api.CourseList(new CoursesListIndexRequest()).data.items);
        });

        /// <summary>
        /// A rejected login is thrown as a WebException rather than returned. FromWebEx reads the
        /// status and description from the error response, and the client must not count itself as
        /// logged in.
        /// </summary>
        [Fact]
        public void LoginWithAWrongPasswordFailsWithTheServersError() => server.Run(() =>
        {
            var api = new DoceboClient();
            var error = Assert.Throws<WebException>(() => api.Login(DoceboServer.User, "wrong"));
            var parsed = DoceboExceptionSimple.FromWebEx(error);
            Assert.Equal(HttpStatusCode.Unauthorized, parsed.httpStatus);
            Assert.Contains("password", parsed.error_description);
            Assert.False(api.IsLoggedIn);
        });

        /// <summary>
        /// The async login does not throw: the failure arrives in the event's Error, and Result is
        /// null. The success case uses a second client, so it starts from one that has never failed
        /// a login.
        /// </summary>
        [Fact]
        public void LoginAsyncReportsResultOrError() => server.Run(() =>
        {
            var api = new DoceboClient();
            var failed = WaitFor<LoginCompletedEventArgs>(h => api.LoginCompleted += h, () => api.LoginAsync(DoceboServer.User, "wrong"));
            Assert.IsType<WebException>(failed.Error);
            Assert.Null(failed.Result);
            var api2 = new DoceboClient();
            var passed = WaitFor<LoginCompletedEventArgs>(h => api2.LoginCompleted += h, () => api2.LoginAsync(DoceboServer.User, DoceboServer.Password));
            Assert.Null(passed.Error);
            Assert.Equal("Bearer " + passed.Result.access_token, api2.Authorization);
        });

        [Fact]
        public void Login2SignsInThroughTheManageLogin() => server.Run(() =>
        {
            var api = new DoceboClient();
            var response = api.Login2(DoceboServer.User, DoceboServer.Password);
            Assert.Equal(1, response.data.id_user);
            Assert.Equal("Bearer " + response.data.access_token, api.Authorization);
            Assert.NotNull(api.UsersList(new ManageUserIndexRequest()).data.items);

            var api2 = new DoceboClient();
            var args = WaitFor<Login2CompletedEventArgs>(h => api2.Login2Completed += h, () => api2.Login2Async(DoceboServer.User, DoceboServer.Password));
            Assert.Null(args.Error);
            Assert.Equal("Bearer " + args.Result.data.access_token, api2.Authorization);
        });

        /// <summary>
        /// The single sign-on URL must end with a fixed query string that carries the token from
        /// the same response. An unknown user gives success false rather than an exception.
        /// </summary>
        [Fact]
        public void GetUserTokenGivesTheSingleSignOnUrl() => server.Run(() =>
        {
            var api = DoceboServer.SignedIn();
            var response = api.GetUserToken(DoceboServer.User);
            Assert.True(response.success);
            Assert.Equal(1, response.id_user);
            Assert.EndsWith("?r=site/loginRest&userid=admin&rest_token=" + response.token + "&auth_regen=1", response.getUrl());
            Assert.False(api.GetUserToken("nobody").success);
        });

        [Fact]
        public void UsersAreCreatedListedUpdatedAndDeleted() => server.Run(() =>
        {
            var api = DoceboServer.SignedIn();
            var branch = NewBranch(api, "crud-branch", 0);
            var first = NewUser(api, "crud.anna");
            var second = api.UserCreate("crud.bruno", "bruno@crud.test", "Bruno", "Zeta", "pw", userLevel.User, branch.ToString(), false).data.user_id;
            // All three UserCreate overloads are used: the plain one, one that takes the branch id
            // as text, and one that takes a company, further fields and power-user level.
            var third = api.UserCreate("crud.carla", "carla@crud.test", "Carla", "Mora", "pw", "ACME", 42, userLevel.PowerUser, true).data.user_id;

            // All three users match "crud.", and sorting by username in descending order gives
            // carla, bruno, anna. With page_size 2 the page holds carla and bruno, while
            // total_count still reports 3.
            var page = api.UsersList(new ManageUserIndexRequest { search_text = "crud.", sort_attr = "username", sort_dir = sort_dir_e.Desc, page_size = 2, get_total_count = true }).data;
            Assert.Equal(3, page.total_count);
            Assert.Equal(new[] { third, second }, page.items.Select(u => u.user_id));
            // Only bruno was created with the branch, so the branch filter returns him alone.
            Assert.Equal(new[] { second }, api.UsersList(new ManageUserIndexRequest { branch_id = branch }).data.items.Select(u => u.user_id));

            var updated = api.UserUpdate(first, "crud.anna", "anna@new.test", "Anna", "Rossi", null, "ACME", 7, userLevel.User, false);
            Assert.Equal(first, updated.data.updated_id);
            Assert.Equal("anna@new.test", api.UsersList(new ManageUserIndexRequest { search_text = "crud.anna" }).data.items.Single().email);

            // One request deletes by id and by user name together. The ids are sorted before
            // comparing, so the order the response uses does not matter.
            var deleted = api.UserDelete(new ManageUserDeleteRequest { user_ids = new[] { first }.ToList(), user_names = new[] { "crud.bruno" }.ToList() });
            Assert.Equal(new[] { first, second }, deleted.data.deleted_user_ids.OrderBy(i => i));
            Assert.Equal(new[] { third }, api.UsersList(new ManageUserIndexRequest { search_text = "crud." }).data.items.Select(u => u.user_id));
            // This search finds carla only if a '+' in the email and in the search text reaches
            // the server unchanged.
            api.UserUpdate(third, "crud.carla", "carla+crud@crud.test", "Carla", "Mora", null, "ACME", 42, userLevel.PowerUser, true);
            Assert.Equal(new[] { third }, api.UsersList(new ManageUserIndexRequest { search_text = "carla+crud" }).data.items.Select(u => u.user_id));
        });

        /// <summary>
        /// A second create with the same user name is refused with 400. The fuller DoceboException
        /// parser exposes the per-field messages, and here there is a single one, on field userid.
        /// </summary>
        [Fact]
        public void DuplicateUserComesBackAsADoceboException() => server.Run(() =>
        {
            var api = DoceboServer.SignedIn();
            NewUser(api, "dup.user");
            var error = Assert.Throws<WebException>(() => NewUser(api, "dup.user"));
            var parsed = DoceboException.FromWebEx(error);
            Assert.Equal(HttpStatusCode.BadRequest, parsed.httpStatus);
            Assert.Equal("userid", parsed.message.Single().field);
            Assert.Contains("already taken", parsed.error_description);
        });

        [Fact]
        public void UsersAreAddedToAndMovedBetweenBranches() => server.Run(() =>
        {
            var api = DoceboServer.SignedIn();
            var a = NewBranch(api, "move-a", 0);
            var b = NewBranch(api, "move-b", 0);
            var user = NewUser(api, "move.user");

            var added = api.UserAddToBranch(user, a);
            Assert.True(added.success);
            Assert.Equal(user, added.successfully_added_to_branch.Single(p => p.branch_id == a).user_id);
            Assert.Contains(user, api.UsersList(new ManageUserIndexRequest { branch_id = a }).data.items.Select(u => u.user_id));
            var refused = api.UserAddToBranch(user, 999999);
            Assert.False(refused.success);
            Assert.Equal("Unknown users or branches", refused.errorMessage);

            // Unlike adding, moving takes the user out of branch a. The result's success flag sits
            // one level deeper than in the add result.
            var moved = api.UserMoveToBranch(user, b);
            Assert.True(moved.success.success);
            Assert.DoesNotContain(user, api.UsersList(new ManageUserIndexRequest { branch_id = a }).data.items.Select(u => u.user_id));
            Assert.Contains(user, api.UsersList(new ManageUserIndexRequest { branch_id = b }).data.items.Select(u => u.user_id));
        });

        /// <summary>
        /// Creates parent and other at the top and child under parent, then renames child, moves it
        /// under other and deletes it, checking each node's children after every step. The request
        /// with lang "it" still returns the title given at creation.
        /// </summary>
        [Fact]
        public void OrgChartBranchesAreAddedRenamedMovedAndDeleted() => server.Run(() =>
        {
            var api = DoceboServer.SignedIn();
            var parent = NewBranch(api, "org-parent", 0);
            var other = NewBranch(api, "org-other", 0);
            var child = NewBranch(api, "org-child", parent);

            var children = api.BranchGetChildren(new ManageOrgchartIndexRequest { node_id = parent, lang = "it" }).data.items;
            Assert.Equal("org-child name", children.Single().title);

            Assert.Equal(child, api.BranchUpdate(child, new ManageOrgchartUpdateSchema("Renamed") { code = "org-child" }).data.branch_id);
            Assert.True(api.BranchReparent(child, new ManageOrgchartMoveSchema { id_new_parent = other }).data.success);
            Assert.Empty(api.BranchGetChildren(new ManageOrgchartIndexRequest { node_id = parent }).data.items);
            Assert.Equal("Renamed", api.BranchGetChildren(new ManageOrgchartIndexRequest { node_id = other }).data.items.Single().title);

            Assert.Equal(child, api.BranchDelete(child).data.deleted_branch_id);
            Assert.False(api.BranchGetChildren(new ManageOrgchartIndexRequest { node_id = other }).data.items.Any());
        });

        [Fact]
        public void BranchUsersListsTheUsersOfThatBranchOnly() => server.Run(() =>
        {
            var api = DoceboServer.SignedIn();
            var branch = NewBranch(api, "users-of", 0);
            // This user is created outside the branch, so the single item returned must be the
            // inside user.
            NewUser(api, "outside.user");
            var inside = api.UserCreate("inside.user", "inside@users.test", "In", "Side", "pw", userLevel.User, branch.ToString(), false).data.user_id;

            var item = api.BranchUsers(branch.ToString()).data.items.Single();
            Assert.Equal(inside, item.user_id);
            Assert.Equal("inside.user", item.username);
            Assert.Equal("inside@users.test", item.email);
        });

        [Fact]
        public void UsersAreEnrolledListedAndUnenrolled() => server.Run(() =>
        {
            var api = DoceboServer.SignedIn();
            var user = NewUser(api, "enroll.user");
            Assert.Equal(new[] { user }, api.EnrollUserToCourse(new EnrollUserRequest { CourseId = 2, UserId = user }).data.enrolled);
            var enrollment = api.EnrollmentsList(new EnrollmentsListIndexRequest { status = "subscribed", type = "elearning" }).data.items.Single(e => e.id_user == user);
            Assert.Equal("CAD-201", enrollment.course_code);
            Assert.Equal(1, api.UnEnrollUserToCourse(new UnEnrollUserRequest { CourseId = 2, UserId = user }).data.deleted_enrollment);
            var error = Assert.Throws<WebException>(() => api.UnEnrollUserToCourse(new UnEnrollUserRequest { CourseId = 2, UserId = user }));
            Assert.Equal(HttpStatusCode.NotFound, DoceboExceptionSimple.FromWebEx(error).httpStatus);
        });

        [Fact]
        public void CoursesListTheirLearningObjectsAndDeepLinks() => server.Run(() =>
        {
            var api = DoceboServer.SignedIn();
            Assert.Contains("CAD-101", api.CourseList(new CoursesListIndexRequest()).data.items.Select(c => c.code));
            var objects = api.CourseObjectList(new CourseObjectListIndexRequest { CourseId = 1 }).data.items;
            Assert.Equal(new[] { "Introduction", "First part" }, objects.Select(o => o.title));
            Assert.EndsWith("/course/1/play/102/param", objects[1].GetDeeplink(1));
        });

        [Fact]
        public void CatalogsAreListedWithTheirCoursesAndViews() => server.Run(() =>
        {
            var api = DoceboServer.SignedIn();
            var catalogs = api.CatalogsList(new CatalogsListIndexRequest()).data;
            Assert.Equal(new[] { "CAT-CAD", "CAT-NEW" }, catalogs.items.Select(c => c.catalogue_code));
            Assert.Equal(3, catalogs.items[0].items_count);
            Assert.Equal(31, api.CatalogsCourseList(new CatalogCourseListIndexRequest { catalogId = 1 }).data.items.Single().session_id);
            Assert.Equal("CAD-201", api.CatalogView(new CatalogViewRequest { CatalogId = 2 }).data.items.Single().item_code);
        });

        [Fact]
        public void CatalogAsyncCallsReportTheirResults() => server.Run(() =>
        {
            var api = DoceboServer.SignedIn();
            var list = WaitFor<CatalogsListCompletedEventArgs>(h => api.CatalogsListCompleted += h, () => api.CatalogsListAsync(new CatalogsListIndexRequest()));
            Assert.Equal(2, list.Result.data.items.Count);
            var calendar = WaitFor<CatalogsCourseListCompletedEventArgs>(h => api.CatalogsCourseListCompleted += h, () => api.CatalogsCourseListAsync(new CatalogCourseListIndexRequest()));
            Assert.Equal("CAD-301", calendar.Result.data.items.Single().course_code);
            // An unknown catalogue id is reported through the event's Error. The test casts it to
            // WebException so that its 404 can be parsed.
            var view = WaitFor<CatalogViewCompletedEventArgs>(h => api.CatalogViewCompleted += h, () => api.CatalogViewAsync(new CatalogViewRequest { CatalogId = 99 }));
            Assert.Equal(HttpStatusCode.NotFound, DoceboExceptionSimple.FromWebEx((WebException)view.Error).httpStatus);
        });
    }
}
