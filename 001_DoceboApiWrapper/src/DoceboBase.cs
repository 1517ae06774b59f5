/*
 * Sends HTTP requests with HttpWebRequest and turns the JSON replies into typed objects with
 * Newtonsoft.Json. Each verb has a stream-level method and a generic wrapper. The stream method
 * builds the request, sets the content type, writes a UTF-8 body and returns the open response
 * stream. The wrapper serializes the request object and deserializes the response into T. Every
 * method except DoPost adds an Authorization header built from TokenType and AccessToken, so those
 * must be set before authenticated calls are made.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Web;
using Newtonsoft.Json;
using System.Text;
using DoceboApiWrapper.Models;
using DoceboApiWrapper;
namespace DoceboApiWrapper
{ 
    public class DoceboBase
    {
        /// <summary>
        /// Reads the whole response body as one JSON value into T. The nested using blocks dispose
        /// the JSON reader, the text reader and the response stream in turn.
        /// </summary>
        protected T DoPost<T>(string uriString, string postData, bool isJsonRequest)
        {
            using (Stream s = DoPost(uriString, postData, isJsonRequest))
            {
                using (TextReader r = new StreamReader(s))
                {
                    using (JsonTextReader j = new JsonTextReader(r))
                    {
                        return JsonSerializer.Create().Deserialize<T>(j);
                    }
                }
            }
        }

        /// <summary>
        /// Sends no Authorization header, and postData goes out exactly as given, so the caller
        /// must already have encoded it to match the chosen content type.
        /// </summary>
        protected Stream DoPost(string uriString, string postData, bool isJsonRequest)
        {
            //create the web request for given resource
            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(uriString);
            //specify that we want to POST the data
            wr.Method = "POST";
            if (isJsonRequest)
            {
                wr.ContentType = "application/json";
            }
            else
            {
                wr.ContentType = "application/x-www-form-urlencoded";
            }

            //get the request stream
            Stream requestStream = wr.GetRequestStream();
            // Encoding.UTF8.GetBytes throws ArgumentNullException on a null postData, so callers
            // must pass at least an empty string.
            byte[] postBytes = Encoding.UTF8.GetBytes(postData);
            requestStream.Write(postBytes, 0, postBytes.Length);
            //process response data
            HttpWebResponse response = (HttpWebResponse)wr.GetResponse();
            // Returns the response stream still open; the caller reads it and disposes it.
            return response.GetResponseStream();
        }

        /// <summary>
        /// Turns the model into a query string through its GetPostData, then sends it like a
        /// caller-built parameter string.
        /// </summary>
        protected T DoAuthGet<T>(string uriString, IRequestModel model)
        {
            return DoAuthGet<T>(uriString, model.GetPostData());
        }

        protected T DoAuthGet<T>(string uriString, string requestParam)
        {
            // Example: uri "…/manage/v1/orgchart" with "node_id=5&lang=en" becomes
            // "…/manage/v1/orgchart?node_id=5&lang=en". An empty or whitespace parameter string
            // adds no "?", so callers that already put a query in the URI pass string.Empty.
            if (!string.IsNullOrWhiteSpace(requestParam))
            {
                uriString += "?" + requestParam;
            }
            //create the web request for given resource
            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(uriString);
            //specify that we want to GET the data
            wr.Method = "GET";
            wr.ContentType = "application/json";
            wr.Headers.Add("Authorization", Authorization);

            JsonSerializer serializer = JsonSerializer.Create();
            // HttpWebRequest.GetResponse throws WebException for error status codes, so failures
            // reach the caller as exceptions rather than as a deserialized error body.
            using (HttpWebResponse response = (HttpWebResponse)wr.GetResponse())
            {
                using (Stream s = response.GetResponseStream())
                {
                    using (TextReader r = new StreamReader(s))
                    {
                        using (JsonTextReader j = new JsonTextReader(r))
                        {
                            return serializer.Deserialize<T>(j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A non-null object is sent as a JSON body; null sends an empty form-encoded body. The
        /// reader and the response it wraps are disposed once read.
        /// </summary>
        protected T DoAuthDelete<T>(string uriString, object requestObject)
        {
            T result = default(T);
            var serializer = JsonSerializer.Create();
            // A non-null object is serialized to JSON into the StringBuilder and sent as the
            // DELETE body.
            if (requestObject != null)
            {
                var sb = new StringBuilder();
                var jsonWriter = new JsonTextWriter(new StringWriter(sb));
                serializer.Serialize(jsonWriter, requestObject);
                using (var reader = new JsonTextReader(new StreamReader(DoAuthDelete(uriString, sb.ToString(), true))))
                result = serializer.Deserialize<T>(reader);
            }
            else
            {
                // With no object, an empty form-encoded body is sent, as BranchDelete does.
                using (var reader = new JsonTextReader(new StreamReader(DoAuthDelete(uriString, "", false))))
                result = serializer.Deserialize<T>(reader);
            }

            return result;
        }

        /// <summary>
        /// Mirrors the POST stream method with the DELETE verb, and still writes a request body
        /// even when postData is empty.
        /// </summary>
        protected Stream DoAuthDelete(string uriString, string postData, bool isJsonRequest)
        {
            //create the web request for given resource
            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(uriString);
            //specify that we want to DELETE the data
            wr.Method = "DELETE";
            if (isJsonRequest)
            {
                wr.ContentType = "application/json";
            }
            else
            {
                wr.ContentType = "application/x-www-form-urlencoded";
            }
            wr.Headers.Add("Authorization", Authorization);
            //get the request stream
            Stream requestStream = wr.GetRequestStream();
            byte[] postBytes = Encoding.UTF8.GetBytes(postData);
            requestStream.Write(postBytes, 0, postBytes.Length);
            //process response data
            HttpWebResponse response = (HttpWebResponse)wr.GetResponse();
            return response.GetResponseStream();
        }

        /// <summary>
        /// Always sends JSON. With default serializer settings, property names go out exactly as
        /// declared (for example user_ids), and null properties are written as JSON null rather
        /// than omitted.
        /// </summary>
        protected T DoAuthPost<T>(string uriString,object requestObject )
        {
           
            var serializer = JsonSerializer.Create();
            var sb = new StringBuilder();
            var jsonWriter = new JsonTextWriter(new StringWriter(sb));
            serializer.Serialize(jsonWriter, requestObject);
            using (var reader = new JsonTextReader(new StreamReader(this.DoAuthPost(uriString, sb.ToString(), true))))
            return serializer.Deserialize<T>(reader);
        }
        protected Stream DoAuthPost(string uriString, string postData, bool isJsonRequest)
        {
            //create the web request for given resource
            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(uriString);
           
            //specify that we want to POST the data
            wr.Method = "POST";
            if (isJsonRequest)
            {
                wr.ContentType = "application/json";
            }
            else
            {
                wr.ContentType = "application/x-www-form-urlencoded";
            }
            // The header value comes from the Authorization property, so a token must already be
            // stored through AccessToken and TokenType.
            wr.Headers.Add("Authorization",Authorization);
            //get the request stream
            Stream requestStream = wr.GetRequestStream();
            byte[] postBytes = Encoding.UTF8.GetBytes(postData);
            requestStream.Write(postBytes, 0, postBytes.Length);
            //process response data
            HttpWebResponse response = (HttpWebResponse)wr.GetResponse();
            return response.GetResponseStream();
        }

        /// <summary>
        /// Same flow as DoAuthPost&lt;T&gt;, but with the PUT verb; update and branch-assignment
        /// calls go through here.
        /// </summary>
        protected T DoAuthPut<T>(string uriString, object requestObject)
        {

            var serializer = JsonSerializer.Create();
            var sb = new StringBuilder();
            var jsonWriter = new JsonTextWriter(new StringWriter(sb));
            serializer.Serialize(jsonWriter, requestObject);
            using (var reader = new JsonTextReader(new StreamReader(this.DoAuthPut(uriString, sb.ToString(), true))))
            return serializer.Deserialize<T>(reader);
        }
        protected Stream DoAuthPut(string uriString, string postData, bool isJsonRequest)
        {
            //create the web request for given resource
            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(uriString);
            //specify that we want to PUT the data
            wr.Method = "PUT";
            if (isJsonRequest)
            {
                wr.ContentType = "application/json";
            }
            else
            {
                wr.ContentType = "application/x-www-form-urlencoded";
            }
            wr.Headers.Add("Authorization", Authorization);
            //get the request stream
            Stream requestStream = wr.GetRequestStream();
            byte[] postBytes = Encoding.UTF8.GetBytes(postData);
            requestStream.Write(postBytes, 0, postBytes.Length);
            //process response data
            HttpWebResponse response = (HttpWebResponse)wr.GetResponse();
            return response.GetResponseStream();
        }
        /// <summary>
        /// Has a public setter, so callers can inject a token directly; Authorization reads it on
        /// every request.
        /// </summary>
        public String AccessToken { get;  set; }


        /// <summary>
        /// Only this class and derived classes can set it.
        /// </summary>
        public String TokenType { get; protected set; }

        public String Authorization
        {
            get
            {
                // Example: TokenType "Bearer" and AccessToken "abc" give "Bearer abc". Before any
                // token is set, both are null and the header value is a single space.
                return TokenType + " " + AccessToken;
            }
        }

        /// <summary>
        /// Set only by derived classes; none of the request methods here check it before sending.
        /// </summary>
        public bool IsLoggedIn { get; protected set; }
    }
}
