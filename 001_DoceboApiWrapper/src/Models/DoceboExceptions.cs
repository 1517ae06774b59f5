/*
 * Turns an HTTP error from the API into a typed error object. FromWebEx acts only when the
 * WebException status is a protocol error, meaning the server sent a response. It then reads that
 * response body as JSON and records the HTTP status code; for any other status it returns null.
 * There are two variants because the body's message field arrives either as a list of field and
 * message pairs or as a list of plain strings. Each variant exposes its messages joined by new
 * lines as error_description.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DoceboApiWrapper.Models
{
    public class DoceboExceptionMessage
    {
        public string field { get; set; }
        public string message { get; set; }
    }

    public class DoceboException
    {
        /// <summary>
        /// With messages [{field:"a",message:"x"},{field:"b",message:"y"}], this gives "x", a
        /// newline, then "y". A null message list makes the getter throw.
        /// </summary>
        public string error_description { get { return string.Join(Environment.NewLine, this.message.Select(x => x.message)); } }
        // {"error":"unauthorized_client","error_description":"Unknown Client Secret or Client ID"}
        public string name { get; set; }
        public List<DoceboExceptionMessage> message { get; set; }
        public int code { get; set; }
        public int status { get; set; }
        public HttpStatusCode httpStatus { get; set; }

        private static DoceboException FromStream(Stream exceptionStream)
        {
            JsonTextReader jsonReader = new JsonTextReader(new StreamReader(exceptionStream));
            var serializer = JsonSerializer.Create();
            // The serializer binds the JSON by property name; an empty body yields null, which
            // FromWebEx replaces with an empty instance.
            DoceboException excetion = serializer.Deserialize<DoceboException>(jsonReader);

            return excetion;
        }

        public static DoceboException FromWebEx(WebException ex)
        {
            DoceboException doceboException = null;
            // Get the stream containing content returned by the server.
            if (ex.Status == WebExceptionStatus.ProtocolError)
            {
                HttpStatusCode status = ((HttpWebResponse)ex.Response).StatusCode;
                // The ?? fallback guarantees a non-null object, so httpStatus can be set on the
                // next line.
                doceboException = DoceboException.FromStream(ex.Response.GetResponseStream()) ?? new DoceboException();
                doceboException.httpStatus = status;
            }

            return doceboException;
        }
    }

    public class DoceboExceptionSimple
    {
        /// <summary>
        /// Same join as above, over plain strings.
        /// </summary>
        public string error_description { get { return string.Join(Environment.NewLine, this.message); } }
        // {"error":"unauthorized_client","error_description":"Unknown Client Secret or Client ID"}
        public string name { get; set; }
        public List<string> message { get; set; }
        public int code { get; set; }
        public int status { get; set; }
        public HttpStatusCode httpStatus { get; set; }

        private static DoceboExceptionSimple FromStream(Stream exceptionStream)
        {
            JsonTextReader jsonReader = new JsonTextReader(new StreamReader(exceptionStream));
            var serializer = JsonSerializer.Create();
            DoceboExceptionSimple excetion = serializer.Deserialize<DoceboExceptionSimple>(jsonReader);

            return excetion;
        }

        public static DoceboExceptionSimple FromWebEx(WebException ex)
        {
            DoceboExceptionSimple doceboException = null;
            // Get the stream containing content returned by the server.
            if (ex.Status == WebExceptionStatus.ProtocolError)
            {
                HttpStatusCode status = ((HttpWebResponse)ex.Response).StatusCode;
                doceboException = DoceboExceptionSimple.FromStream(ex.Response.GetResponseStream()) ?? new DoceboExceptionSimple();
                doceboException.httpStatus = status;
            }

            return doceboException;
        }
    }
}
