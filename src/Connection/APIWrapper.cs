using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using BelriRix.JSONMessages;
using BelriRix.Properties;
using BelriRix.Utility;
using BelriRix.Utility.ErrorsAndCodes;

namespace BelriRix.Connection
{
    /// <summary>
    /// The client of the tracker's API server (Settings.strServerAddress). Each call posts one
    /// JSON request to the server address plus the call's name, with the e-mail and security key
    /// as HTTP basic credentials, and returns the server's SuccessResponse or ErrorResponse. A
    /// server that cannot be reached gives an ErrorResponse with ERRCODE_CONNECTION_FAILURE.
    /// </summary>
    public static class APIWrapper
    {
        private static string user;
        private static string key;

        public static void SetUser(string userName, string securityKey)
        {
            user = userName;
            key = securityKey;
        }

        public static bool IsUserSet
        {
            get { return !string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(key); }
        }

        /// <summary>
        /// Asks the server whether these credentials are valid; the user set here is kept.
        /// </summary>
        public static Response TestConnection(string userName, string securityKey)
        {
            return Send("testconnection", new TestConnection(), userName, securityKey);
        }

        /// <summary>
        /// Sends the user's problem description with this build's version; a refusal is shown.
        /// </summary>
        public static Response Report(string text)
        {
            Response response = Send("report", new Report() { issue = text, collector_ver_code = CData.FVersion }, user, key);
            ErrorResponse error = response as ErrorResponse;
            if (error != null)
                Notifier.ErrorDialog(new ErrorCode(error, true));
            return response;
        }

        public static Response Upload(Activities activities)
        {
            return Send("upload", new Upload() { activities = activities }, user, key);
        }

        private static Response Send(string method, Request request, string userName, string securityKey)
        {
            request.d = DataConverter.DateToString(DateTime.Now, true);
            string json;
            try
            {
                json = Post(method, request.toJSON(), userName, securityKey);
            }
            catch (Exception ex)
            {
                return ErrorResponse.CreateFromCode(new ErrorCode(Codes.ERRCODE_CONNECTION_FAILURE, ex.Message));
            }

            try
            {
                Response response = JsonConvert.DeserializeObject<Response>(json);
                if (response.success)
                    return JsonConvert.DeserializeObject<SuccessResponse>(json);
                return JsonConvert.DeserializeObject<ErrorResponse>(json);
            }
            catch (Exception ex)
            {
                Logger.Add(json, "Unreadable reply to " + method);
                return ErrorResponse.CreateFromCode(new ErrorCode(Codes.ERRCODE_DEFAULT, ex.Message));
            }
        }

        /// <summary>
        /// Returns the reply's body, also when the server answers with an HTTP error status.
        /// </summary>
        private static string Post(string method, string body, string userName, string securityKey)
        {
            HttpWebRequest http = (HttpWebRequest)WebRequest.Create(Settings.Default.strServerAddress.TrimEnd('/') + "/" + method);
            http.Method = "POST";
            http.ContentType = "application/json";
            http.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + securityKey));
            byte[] data = Encoding.UTF8.GetBytes(body);
            using (Stream stream = http.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            WebResponse response;
            try
            {
                response = http.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                response = ex.Response;
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
