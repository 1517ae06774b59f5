using System;
using System.Linq;
using Newtonsoft.Json;
using DoceboApiWrapper.Models;
using DoceboApiWrapper.EArgs;
using System.Threading;
using System.Collections.Generic;
namespace DoceboApiWrapper
{
    /// <summary>
    /// API client for the learning platform; every call blocks on HTTP and deserializes JSON, and
    /// every call except the two login calls needs SetTokenInfo to have run first.
    /// </summary>
    public   class Docebo : DoceboBase
    {
        /// <summary>
        /// Sent together with CUSTOMER_KEY only by Login, as part of the password-grant form;
        /// Login2 does not use it.
        /// </summary>
        private const string SECRET = "YOUR_CLIENT_SECRET";

        private const string CUSTOMER_KEY = "YOUR_CLIENT_ID";

        // The  main route (end point)
        // Change it if your organziation has separate subdomain for the API communication
        // (appSettings key "DoceboBaseAddress" in the application's configuration, read once)
        private static readonly string BASE_ADDRESS = System.Configuration.ConfigurationManager.AppSettings["DoceboBaseAddress"] ?? "https://learn.lms-tenant.example";

        /// <summary>
        /// Alternative sign-in route used by Login2; its response wraps the token inside a data
        /// object.
        /// </summary>
        private const string LOGIN_ACTION2 = "/manage/v1/user/login";
        /// <summary>
        /// Token route used by Login; the body is form-encoded, not JSON.
        /// </summary>
        private const string LOGIN_ACTION = "/oauth2/token";
        /// <summary>
        /// GetUserToken builds this path inline instead of reading this constant, so editing the
        /// constant does not change the call.
        /// </summary>
        private const string USER_GET_TOKEN_ACTION = "/api/user/getToken";
        private const string USER_LIST_ACTION = "/manage/v1/user";
        private const string USER_CREATE_ACTION = "/manage/v1/user";
        private const string USER_DELETE_ACTION = "/manage/v1/user/delete";
        /// <summary>
        /// {0} is the numeric user id, filled in by UserUpdate.
        /// </summary>
        private const string USER_UPDATE_ACTION = "/manage/v1/user/{0}";
        private const string USER_ADD_TO_BRANCH_ACTION = "/manage/v1/user/add_to_branch";
        private const string USER_MOVE_TO_BRANCH_ACTION = "/manage/v1/user/move_to_branch";
        /// <summary>
        /// The branch is passed in the query string here, so DoAuthGet must be given an empty
        /// parameter string or it would append a second "?".
        /// </summary>
        private const string BRANCH_LIST_USERS = "/manage/v1/user?branch_id={0}";
        /// <summary>
        /// Kept for BranchUsers_original, which puts the branch id in the path.
        /// </summary>
        private const string BRANCH_LIST_USERS_ORIGINAL = "/manage/v1/orgchart/{0}/users";
        private const string BRANCH_GET_CHILDREN_ACTION = "/manage/v1/orgchart";
        private const string BRANCH_ADD_CHILD_ACTION = "/manage/v1/orgchart";
        private const string BRANCH_UPDATE_ACTION = "/manage/v1/orgchart/{0}";
        /// <summary>
        /// The move route is called with POST, not PUT.
        /// </summary>
        private const string BRANCH_REPARENT_ACTION = "/manage/v1/orgchart/{0}/move";
        private const string BRANCH_DELETE_ACTION = "/manage/v1/orgchart/{0}";
        private const string ENROLLMENT_LIST_ACTION = "/learn/v1/enrollments";
        /// <summary>
        /// ENROLL_USER and UNENROLL_USER share one base path; the course id and user id are
        /// appended as path segments.
        /// </summary>
        private const string ENROLL_USER = "/learn/v1/enrollments";
        private const string UNENROLL_USER = "/learn/v1/enrollments";
        private const string COURSE_LIST_ACTION = "/learn/v1/courses";
        private const string COURSE_OBJECT_LIST_ACTION = "/learn/v1/courses/{0}/los";
        private const string CATALOG_LIST_ACTION = "/learn/v1/catalog";
        private const string CATALOG_COURSE_LIST_ACTION = "/learn/v1/catalog/calendar";
        /// <summary>
        /// CatalogView adds the catalog id as catalog_ids[] in the query string.
        /// </summary>
        private const string CATALOG_VIEW_ACTION = "/learn/v1/catalog/stream";

        /// <summary>
        /// These events are raised on the worker thread started by the matching *Async method, not
        /// on the caller's thread.
        /// </summary>
        public event EventHandler<LoginCompletedEventArgs> LoginCompleted;
        public event EventHandler<Login2CompletedEventArgs> Login2Completed;
        public event EventHandler<CatalogsListCompletedEventArgs> CatalogsListCompleted;
        public event EventHandler<CatalogsCourseListCompletedEventArgs> CatalogsCourseListCompleted;
        public event EventHandler<CatalogViewCompletedEventArgs> CatalogViewCompleted;

        /// <summary>
        /// Sends the Authorization header, so a token must already be set. userName is copied onto
        /// the response only when the call reports success.
        /// </summary>
        public LoginGetUserTokenResponse GetUserToken(string userName)
        {
            var endpoint = BASE_ADDRESS + "/api/user/getToken";
            var response = DoAuthPost<LoginGetUserTokenResponse>(endpoint, new LoginGetUserTokenRequest() { username = userName });
            if (response != null && response.success)
            {
                response.userName = userName;
            }
            return response;
        }

        #region Specific method information for user login
        /*************************************************
         * public method Login
         * **********************************************
         * Parameters
         * username - the UserId or the Email of a registered user,
         * password - the passwor of the registered user.
         *  **********************************************
         * Response
         * Successful login will return an Objact of LoginResponse type with following information:
         * access_token - the token you will use for any other API request from here on
         * expires_in - seconds untill access_token expirarion, after that you should call Login method again
         * token_type - type of token - always Bearer
         *************************************************/
        #endregion
        public LoginResponse Login(string userName, string password)
        {



            //build the needed url
            var uri = BASE_ADDRESS + "/oauth2/token";
            //post the request and read the response data



            //return the needed object
            LoginResponse loginResponse = DoPost<LoginResponse>(uri, new LoginRequest(CUSTOMER_KEY,SECRET, userName, password).GetPostData(), false);
            // A null response leaves any earlier token in place; HTTP failures surface as
            // exceptions from GetResponse, not as null.
            if (loginResponse != null)
            {
                SetTokenInfo(loginResponse.token_type, loginResponse.access_token);
            }
            return loginResponse;
        }
        /// <summary>
        /// Fire-and-forget: LoginCompleted is always raised once, carrying either Result or Error,
        /// and never both set by this code.
        /// </summary>
        public void LoginAsync(string userName, string password)
        {
            Thread d = new Thread(() =>
            {
                LoginResponse r = null;
                Exception err = null;
                try
                {
                    r = Login(userName, password);
                }
                catch (Exception e)
                {
                    err = e;
                }
                finally
                {
                    // Raised from finally, so subscribers also get notified on failure; an
                    // exception thrown by a handler is not caught and ends the worker thread.
                    LoginCompleted?.Invoke(this, new LoginCompletedEventArgs() { Error = err, Result = r });
                }
            });
            d.Start();
        }


        /// <summary>
        /// Normalises any casing of "bearer" to "Bearer" so the Authorization header reads "Bearer
        /// &lt;token&gt;". A null tokenType throws here.
        /// </summary>
        public void SetTokenInfo(string tokenType, string token)
        {
            if (tokenType.Equals("Bearer", StringComparison.CurrentCultureIgnoreCase))
            {
                tokenType = "Bearer";
            }
            this.AccessToken = token;
            this.TokenType = tokenType;
            // Set true even when token is null or empty; nothing in this class ever sets it back
            // to false.
            IsLoggedIn = true;
        }

       /// <param name="userName">use login</param>
        public Login2Response Login2(string userName, string password)
        {



            //build the needed url
            var uri = BASE_ADDRESS + "/manage/v1/user/login";
            //post the request and read the response data



            //return the needed object
            Login2Response loginResponse = DoPost<Login2Response>(uri, new Login2Request(userName,password).GetPostData(), false);
            // Only the outer object is checked; a response with a null data member throws a
            // NullReferenceException here.
            if (loginResponse != null)
            {
                SetTokenInfo(loginResponse.data.token_type, loginResponse.data.access_token);
            }
            return loginResponse;
        }

      
        /// <summary>
        /// Same pattern as LoginAsync, reporting through Login2Completed.
        /// </summary>
        public void Login2Async(string userName, string password)
        {
            Thread d = new Thread(() =>
            {
                Login2Response r = null;
                Exception err = null;
                try
                {
                    r = Login2(userName, password);
                }
                catch (Exception e)
                {
                    err = e;
                }
                finally
                {
                    Login2Completed?.Invoke(this, new Login2CompletedEventArgs() { Error = err, Result = r });
                }
            });
            d.Start();
        }
       
        #region Users operations 


        /// <summary>
        /// The request model is turned into a query string by DoAuthGet.
        /// </summary>
        public ManageUserIndexResponse UsersList(ManageUserIndexRequest requestData)
        {
            //build the needed url
            var uri = BASE_ADDRESS + USER_LIST_ACTION;
            //post the request and read the response data
            return DoAuthGet<ManageUserIndexResponse>(uri, requestData);
        }

        #region Specific method information for Users.Create
        /*************************************************
         * public method UserCreate
         * **********************************************
         * Parameters
         * USERID : string
         *          3-50
         *          pattern : *[a-zA-Z0-9_\@\.\-]*'
         *          1
         *          string User creation - unique and mandatory
         * FIRSTNAME : string
         *          mandatory 
         *          0-30
         *          string User creation - mandatory
         * LASTNAME : string
         *          mandatory 
         *          0-30
         *          string User creation - mandatory
         * PASSWORD : string
         *          0-255
         *          string User creation - optional if it is not in security policy list
         * EMAIL : string 
         *          0-255
         *          string Valid email address - unique and mandatory 
         * LEVEL : int 
         *          1-6
         *          string User level
         *                      Powerstudent=1
         *                      Sudent=2
         *                      PowerUser=4
         *                      Admin=6
         *          0- if you are logged as Power user the levels will be the same as yours 
         * ORGCHART : string
         *          0-100
         *          string Branch code of the organization chart( if there is no branch with that code the 
         *          one you are in will be created) 
         * ID_MANAGER : int array
         *          of user IDST to assign as manager
         * BIRTHDATE : string
         * 
         * DATE_FORMAT : SRTING
         *          if not sent the American format m-d-Y will be used.
         *          must match the Date.date_format
         * CURRENT_USER : int
         *          user id
         * on_boards : JSON STring
         * additional_fields : array
         *          [field id] = UpperCased name + Increment
         *                      
         * user_fields : array
         *************************************************/
        #endregion

        public ManageUserCreateResponse UserCreate(string userName, string email, string firstName, string lastName, 
            string password, 
            Models.userLevel level,
            bool canManageSubordinates)
        {
            // Creates a user without a branch. The level enum is sent as its integer value.
            var endpoint = BASE_ADDRESS + USER_CREATE_ACTION;
            var response = DoAuthPost<ManageUserCreateResponse>(endpoint, new ManageUserCreateSchema()
            {
                can_manage_subordinates = canManageSubordinates,
                userid = userName,
                email = email,
                firstname = firstName,
                lastname = lastName,
                password = password,
                level = (int)level
            });
            return response;
        }

        /// <summary>
        /// Same as the first overload, but also places the user in branchId, with OptionValue "1".
        /// </summary>
        public ManageUserCreateResponse UserCreate(string userName, string email, string firstName, string lastName,
            string password,
            Models.userLevel level,
            string branchId,
            bool canManageSubordinates)
        {
            var endpoint = BASE_ADDRESS + USER_CREATE_ACTION;
            var response = DoAuthPost<ManageUserCreateResponse>(endpoint, new ManageUserCreateSchema()
            {
                userid = userName,
                can_manage_subordinates = canManageSubordinates,
                email = email,
                firstname = firstName,
                lastname = lastName,
                password = password,
                level = (int)level,
                select_orgchart = new ManageUserCreateSelectOrgchart()
                {
                    BranchId = branchId,
                    OptionValue = "1"
                }
            });
            return response;
        }

        /// <summary>
        /// Fills the Company and CrmId additional fields; crmId is sent as a string, e.g. 42
        /// becomes "42".
        /// </summary>
        public ManageUserCreateResponse UserCreate(string userName, string email, string firstName, string lastName,
            string password,
            string company,
            long crmId,
            Models.userLevel level,
            bool canManageSubordinates)
        {
            var endpoint = BASE_ADDRESS + USER_CREATE_ACTION;

            var response = DoAuthPost<ManageUserCreateResponse>(endpoint, new ManageUserCreateSchema()
            {
                userid = userName,
                can_manage_subordinates = canManageSubordinates,
                email = email,
                firstname = firstName,
                lastname = lastName,
                password = password,
                level = (int)level,
                additional_fields = new ManageUserCreateAdditionalField()
                {
                    Company = company,
                    CrmId = crmId.ToString()
                }
            });
            return response;
        }

        #region Specific method information for Users.Modify
        /*************************************************
         * public method UserUpdate
         * **********************************************
         * Parameters
         * 
         * 
         * idst
         *      ,1
         *      ,Model id user IDST to modify.
         * userid
         *      ,0-255
         *      ,USER NAME
         *      ,USER USERNAME         
         * BIRTHDATE : string
         * for the rest look at .UserCreate
         *************************************************/
        #endregion
        public ManageUserUpdateResponse UserUpdate(int userId, string userName, string email, string firstName, string lastName,
            string password,
            Models.userLevel level,
            bool canManageSubordinates)
         {
            // The id goes into the path, e.g. userId 15 gives "/manage/v1/user/15".
            var uri = BASE_ADDRESS + string.Format(USER_UPDATE_ACTION, userId.ToString());

            var response = DoAuthPut<ManageUserUpdateResponse>(uri, new ManageUserUpdateSchema()
            {
                email = email,
                firstname = firstName,
                lastname = lastName,
                password = password,
                userid = userName,
                can_manage_subordinates = canManageSubordinates,
                level = (int)level
            });
            return response;
        }

        /// <summary>
        /// Same as the overload above, but also updates the Company and CrmId additional fields.
        /// </summary>
        public ManageUserUpdateResponse UserUpdate(int userId, string userName, string email, string firstName, string lastName,
            string password,
            string company,
            long crmId,
            Models.userLevel level,
            bool canManageSubordinates)
        {
            var uri = BASE_ADDRESS + string.Format(USER_UPDATE_ACTION, userId.ToString());

            var response = DoAuthPut<ManageUserUpdateResponse>(uri, new ManageUserUpdateSchema()
            {
                email = email,
                can_manage_subordinates = canManageSubordinates,
                firstname = firstName,
                lastname = lastName,
                password = password,
                userid = userName,
                level = (int)level,
                additional_fields = new ManageUserUpdateAdditionalField()
                 {
                     CrmId = crmId.ToString(),
                     Company = company
                 }
            });
            return response;
        }

        /// <summary>
        /// Sends the request as a JSON body on a DELETE.
        /// </summary>
        public ManageUserDeleteResponse UserDelete(ManageUserDeleteRequest requestData)
        {
            var uri = BASE_ADDRESS + USER_DELETE_ACTION;
            //post the request and read the response data
            return DoAuthDelete<ManageUserDeleteResponse>(uri, requestData);
        }

        /// <summary>
        /// Wraps the single ids in one-element lists because the endpoint takes arrays of users and
        /// branches. Like the other calls, the data type is read from inside the response wrapper.
        /// </summary>
        public ManageUserAddToBranchData UserAddToBranch(int userId, int branchId)
        {
            //build the needed url
            var uri = BASE_ADDRESS + USER_ADD_TO_BRANCH_ACTION;
            //post the request and read the response data

            //return the needed object
            return DoAuthPut<ManageUserAddToBranchResponse>(uri, new ManageUserAddToBranchSchema()
            {
                branch_ids = new List<int>(){branchId},
                user_ids = new List<int>(){userId}
            }).data;
        }

        /// <summary>
        /// Same list-wrapping as UserAddToBranch; only the route differs.
        /// </summary>
        public ManageUserMoveToBranchResponse UserMoveToBranch(int userId, int branchId)
        {
            //build the needed url
            var uri = BASE_ADDRESS + USER_MOVE_TO_BRANCH_ACTION;
            //post the request and read the response data

            //return the needed object
            return DoAuthPut<ManageUserMoveToBranchResponse>(uri, new ManageUserMoveToBranchSchema()
            {
                branch_ids = new List<int>() { branchId},
                user_ids = new List<int>() { userId }
            });
        }
        #endregion


        #region Orgcharts operations

        /// <summary>
        /// Filters, if any, go into the query string built by
        /// ManageOrgchartIndexRequest.GetPostData.
        /// </summary>
        public ManageOrgchartIndexResponse BranchGetChildren(ManageOrgchartIndexRequest requestData)
        {
            //build the needed url
            var uri = BASE_ADDRESS + BRANCH_GET_CHILDREN_ACTION;

            //post the request and read the response data
            var responseData =  DoAuthGet<ManageOrgchartIndexResponse>(uri, requestData);

            //return the needed object
            return responseData;
        }

        public ManageOrgchartCreateResponse BranchAddChild(ManageOrgchartCreateSchema requestData)
        {
            //build the needed url
            var uri = BASE_ADDRESS + BRANCH_ADD_CHILD_ACTION;
            //post the request and read the response data


            //return the needed object
            return DoAuthPost<ManageOrgchartCreateResponse>(uri, requestData);
        }

        /// <summary>
        /// The branch id goes in the path; the schema is sent as a JSON body on a PUT.
        /// </summary>
        public ManageOrgchartUpdateResponse BranchUpdate(int branchId, ManageOrgchartUpdateSchema requestData)
        {
            //build the needed url
            var uri = BASE_ADDRESS + string.Format(BRANCH_UPDATE_ACTION,branchId.ToString());
            //post the request and read the response data

            //return the needed object
            return DoAuthPut<ManageOrgchartUpdateResponse>(uri, requestData);
        }

        public ManageOrgchartMoveResponse BranchReparent(int branchId, ManageOrgchartMoveSchema requestData)
        {
            //build the needed url
            var uri = BASE_ADDRESS + string.Format(BRANCH_REPARENT_ACTION,branchId.ToString());

            //post the request and read the response data
            //return the needed object
            return DoAuthPost<ManageOrgchartMoveResponse>(uri, requestData);
        }

        /// <summary>
        /// Passing null makes DoAuthDelete send an empty form-encoded body.
        /// </summary>
        public ManageOrgchartDeleteResponse BranchDelete(int branchId)
        {
            //build the needed url        
            var uri = BASE_ADDRESS + string.Format(BRANCH_DELETE_ACTION, branchId.ToString());
            //post the request and read the response data
            return DoAuthDelete<ManageOrgchartDeleteResponse>(uri, null);
        }

        /// <summary>
        /// Throws FormatException if branchId is not an integer. The paging and sort values set on
        /// request are never sent; the request goes out with only ?branch_id={branchId}.
        /// </summary>
        public ManageOrgchartGetUsersInBranchResponse BranchUsers(string branchId)
        {
            //build the needed url
            var uri = BASE_ADDRESS + string.Format(BRANCH_LIST_USERS,branchId);

            ManageUsersInBranchRequest request = new ManageUsersInBranchRequest();
            request.branch_id = int.Parse( branchId);
            request.get_total_count = 1;
            request.page_size = 20;
            request.page = 1;
            request.sort_attr = "code";
            request.sort_dir = sort_dir_e.Asc   ;
           request.pending = 0;

            //post the request and read the response data
            return DoAuthGet<ManageOrgchartGetUsersInBranchResponse>(uri,string.Empty);
        }
        /// <summary>
        /// Uses the orgchart route with the id in the path; as in BranchUsers, the request object
        /// built here is not sent.
        /// </summary>
        public ManageOrgchartGetUsersInBranchResponse BranchUsers_original(string branchId)
        {
            //build the needed url
            var uri = BASE_ADDRESS + string.Format( BRANCH_LIST_USERS_ORIGINAL ,branchId);

            ManageUsersInBranchRequest request = new ManageUsersInBranchRequest();
            request.branch_id = int.Parse(branchId);
            request.get_total_count = 1;
            request.page_size = 20;
            request.page = 1;
            request.sort_attr = "code";
            request.sort_dir = sort_dir_e.Asc;
            request.only_first_level = 1;

            //post the request and read the response data
            return DoAuthGet<ManageOrgchartGetUsersInBranchResponse>(uri,string.Empty);
        }

        #endregion
        #region Enrollment operations

        public EnrollmentsListIndexResponse EnrollmentsList(EnrollmentsListIndexRequest requestData)
        {
            //build the needed url
            var uri = BASE_ADDRESS + ENROLLMENT_LIST_ACTION;
            //post the request and read the response data
            //return the needed object
            return DoAuthGet<EnrollmentsListIndexResponse>(uri, requestData);
        }

        /// <summary>
        /// Builds the path as /learn/v1/enrollments/{course}/{user}, and also sends the whole
        /// request as a JSON body.
        /// </summary>
        public EnrollUserResponse EnrollUserToCourse(EnrollUserRequest requestData )
        {

          
            // POST /learn/v1/enrollments/[course_id]/[user_id]

            //build the needed url
            var uri = BASE_ADDRESS + ENROLL_USER + "/"+ requestData.CourseId.ToString() + "/" + requestData.UserId.ToString();

            //POST to the URL

            return DoAuthPost<EnrollUserResponse>(uri, requestData);
        }
        /// <summary>
        /// Same path shape as enrolling, but sent as a DELETE with a JSON body.
        /// </summary>
        public UnEnrollUserResponse UnEnrollUserToCourse(UnEnrollUserRequest requestData)
        {

            //build the needed url
            var uri = BASE_ADDRESS + UNENROLL_USER + "/" + requestData.CourseId.ToString() + "/" + requestData.UserId.ToString();
            return  DoAuthDelete<UnEnrollUserResponse>(uri, requestData);
        }
        #endregion

        #region Courses Methods

        public CoursesListIndexResponse CourseList(CoursesListIndexRequest requestData)
        {
            //build the needed url
            var uri = BASE_ADDRESS + COURSE_LIST_ACTION;
         

            //post the request and read the response data
            //return the needed object
            return DoAuthGet<CoursesListIndexResponse>(uri, requestData);
        }


        /// <summary>
        /// The course id is put in the path and may also be added to the query string by the
        /// model's GetPostData.
        /// </summary>
        public CourseObjectListIndexResponse CourseObjectList(CourseObjectListIndexRequest requestData)
        {
            //build the needed url
            var uri = BASE_ADDRESS + string.Format(COURSE_OBJECT_LIST_ACTION, requestData.CourseId.ToString());


            //post the request and read the response data
            //return the needed object
            return DoAuthGet<CourseObjectListIndexResponse>(uri, requestData);
        }
        #endregion

        #region Catalog operations

        #region Specific method information for catalogs.list

        /*************************************************
        * public method Catalog
        * **********************************************
        * Parameters
        * search : string / optional - 
        *          Filter by words matching with code, name or description
        * page :int / optional  
        *          String that represents the wished page
        *          
        * page_size : HCourse fields
        *          The number of items displayed per page
        * sort_attr : int  
        *          Sorting by :
        *              code - Code of Course
        *              name - Name of the course
        *              course_type
        *              enrollment_created
        * sort_dir : int
        *          direction asc - desc
        *          
        * without_categories : int 
        *              value 1 to show courses not assigned to any category
        * category : int
        *              select one category id to show its courses. 0 for the root category. Accepts comma separated list of id categories
        * collection : array / optional 
        *              - for catalog
        * lang : string /  optional
        *              filter results by language
        *                   en it
        * show_descendants : int / optional
        *          if falue is 1 then he results will contain courses whit category id descendant of the  category paramenter
        * only_unassigned : int /optional
        *          if value is 1 then course that are not assigned to the current user shold be shoved
        * get_seats : int / optional
        *          Retrieves seats data when available for each course in the result
        *          
        *          
        *  //plus the response from the method CourseList as data to the requiest
        *  **********************************************
        * Response
        * sucess : bollean
        * message : string
        * Course (array of HCourse fields)
        * catalogues: array [for each catalog]
        * more_categories : bolean
        *       - presence of result courses not assigned to any category.
        * sorting :  array
        * └ sort_attr : int
        * └ sort_dir : int
        * total_count : int
        *          total count of objects obtainable from complete search
        *************************************************/
        #endregion

        public CatalogsListIndexResponse CatalogsList(CatalogsListIndexRequest requestData)
        {
            //build the needed url
            var uri = BASE_ADDRESS + CATALOG_LIST_ACTION;

            //post the request and read the response data
            return DoAuthGet<CatalogsListIndexResponse>(uri, requestData);
        }

        /// <summary>
        /// Same thread-and-event pattern as LoginAsync, reporting through CatalogsListCompleted.
        /// </summary>
        public void CatalogsListAsync(CatalogsListIndexRequest requestData)
        {
            Thread d = new Thread(() =>
            {
                CatalogsListIndexResponse r = null;
                Exception err = null;
                try
                {
                    r = CatalogsList(requestData);
                }
                catch (Exception e)
                {
                    err = e;
                }
                finally
                {
                    CatalogsListCompleted?.Invoke(this, new CatalogsListCompletedEventArgs() { Error = err, Result = r });
                }
            });
            d.Start();
        }


        #region Specific method information for catalogs.course_list

        /*************************************************
         * public method Course List
         * **********************************************
         * Parameters
         * showcategories : int / optional
         *      0 for all the course data
         *      1 only the course category
         * hidenotavailable : int / optional  
         *      0 for showing also not available courses
         *      1 to hide
         * hideunenrolled : int / optional  
         *      0 shoe not enrolled courses
         *      1 hides
         * date : string / optional
         * day : int / optional : [1..31]
         * show_my_enrollments : int / optional
         *      1 - my enrollments
         * all_year : int / optional 
         *      if fiven date is set then 
         *                      1 - carache for the given year
         *                      2 - cache for the given year and the subsequent  (default 2)
         *  **********************************************
         * Response
         * collections : Collection objects
         *************************************************/
        #endregion
        public CatalogCourseListIndexResponse CatalogsCourseList(CatalogCourseListIndexRequest requestData)
        {
            //build the needed url
            var uri = BASE_ADDRESS + CATALOG_COURSE_LIST_ACTION;

            //post the request and read the response data
            return DoAuthGet<CatalogCourseListIndexResponse>(uri, requestData);
        }

        /// <summary>
        /// Same pattern, reporting through CatalogsCourseListCompleted.
        /// </summary>
        public void CatalogsCourseListAsync(CatalogCourseListIndexRequest requestData)
        {
            Thread d = new Thread(() =>
            {
                CatalogCourseListIndexResponse r = null;
                Exception err = null;
                try
                {
                    r = CatalogsCourseList(requestData);
                }
                catch (Exception e)
                {
                    err = e;
                }
                finally
                {
                    CatalogsCourseListCompleted?.Invoke(this, new CatalogsCourseListCompletedEventArgs() { Error = err, Result = r });
                }
            });
            d.Start();
        }
        #region Specific method information for catalogs.ViewCatalogue

        /// <summary>
        /// The URL already holds a "?", so anything the model's GetPostData returns gets a second
        /// "?" appended by DoAuthGet.
        /// </summary>
        public CatalogViewResponse CatalogView(CatalogViewRequest requestData)
        {
            //build the needed url
            var uri = BASE_ADDRESS + CATALOG_VIEW_ACTION +"?catalog_ids[]=" + requestData.CatalogId.ToString();
        

            //post the request and read the response data
           
            //return the needed object
            return DoAuthGet<CatalogViewResponse>(uri, requestData);
        }

        /// <summary>
        /// Same pattern, reporting through CatalogViewCompleted.
        /// </summary>
        public void CatalogViewAsync(CatalogViewRequest requestData)
        {
            Thread d = new Thread(() =>
            {
                CatalogViewResponse r = null;
                Exception err = null;
                try
                {
                    r = CatalogView(requestData);
                }
                catch (Exception e)
                {
                    err = e;
                }
                finally
                {
                    CatalogViewCompleted?.Invoke(this, new CatalogViewCompletedEventArgs() { Error = err, Result = r });
                }
            });
            d.Start();
        }
        #endregion

        #endregion
    }
}
