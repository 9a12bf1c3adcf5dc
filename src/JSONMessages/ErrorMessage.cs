using Newtonsoft.Json;

namespace BelriRix.JSONMessages
{
    /// <summary>
    /// One message of a server's error reply; code is the number of a Codes value as text.
    /// </summary>
    public class ErrorMessage
    {
        [JsonProperty("code")]
        public string code { get; set; }

        [JsonProperty("msg")]
        public string msg { get; set; }

        /// <summary>
        /// The code as a number; 0 when it is not one.
        /// </summary>
        [JsonIgnore]
        public int icode
        {
            get
            {
                int result;
                int.TryParse(code, out result);
                return result;
            }
        }
    }
}
