using Newtonsoft.Json;

namespace BelriRix.JSONMessages
{
    #region Abstract Request Class

    /// <summary>
    /// Class for simple requests which do not require client_id or session_handle context specification
    /// These include Login(), Register(), etc.
    /// 
    /// SHOULD BE INHERITED IN TRIVIAL REQUESTS AND ITS CONTENTS SHOULD BE SPECIFIED INDIVIDUALLY
    /// </summary>
    public abstract class Request : JSONMessage
    {
        /// <summary>
        /// Date and time of message construction. While strictly speaking only date is required
        /// to be incorporated into the message, I've decided to include time as well, since it
        /// could possibly be useful somewhere.
        /// </summary>
        [JsonProperty(PropertyName = "d")]
        public string d { get; set; }

        protected Request() { }
    }

    #endregion
	
    #region Test connection
    public sealed class TestConnection : Request
    {

        public TestConnection() { }

    }
    #endregion
    #region Report
        /// <summary>
        /// Carries a problem description and the client build code, serialized as "issue" and
        /// "collector-ver-code".
        /// </summary>
        public sealed class Report : Request
    	{
    	    [JsonProperty(PropertyName = "issue")]
    	    public string issue {get;set;}
    	    
            [JsonProperty(PropertyName = "collector-ver-code")]
    	    public string collector_ver_code {get;set;}
    	    
            public Report() { }
    	}
    #endregion
        #region Check for Updates
        /// <summary>
        /// Sends the client build code so the server can compare it with the latest release.
        /// </summary>
        public sealed class CheckForUpdates : Request
        {
            [JsonProperty(PropertyName = "collector-ver-code")]
            public string collector_ver_code { get; set; }

            public CheckForUpdates() { }
        }
        #endregion
        #region Upload
        /// <summary>
        /// Carries the activities that wait for upload, serialized as "activities".
        /// </summary>
        public sealed class Upload : Request
        {
            [JsonProperty(PropertyName = "activities")]
            public Activities activities { get; set; }

            public Upload() { }
        }
        #endregion
}
