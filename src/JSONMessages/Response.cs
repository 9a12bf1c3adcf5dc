using Newtonsoft.Json;
using BelriRix.Utility;
using BelriRix.Utility.ErrorsAndCodes;

namespace BelriRix.JSONMessages
{
    public class Response : JSONMessage
    {
        [JsonProperty("status")]
        public string status { get; set; }

        [JsonIgnore]
        public bool success { get; set; }

        /// <summary>
        /// Json.NET builds the object through this constructor, so success is worked out here from
        /// the "status" field. Only a status that parses to the integer 1 counts as success; null
        /// or text that does not parse gives 0.
        /// </summary>
        [JsonConstructor]
        public Response(string status)
        {
            this.status = status;
            int stat = 0;
            int.TryParse(status, out stat);
            if (stat == 1)
            {
                success = true;
            }
            else
            {
                success = false;
            }
        }

        public override string ToString()
        {
            return MegaReflections.MegaToString(this);
        }
    }

    public class SuccessResponse : Response
    {
        [JsonProperty("url")]
        public string URL { get; set; }

        /// <summary>
        /// Rejects only the exact string "0". Any other status, even one that did not mark success
        /// in the base constructor, is forced to success = true.
        /// </summary>
        [JsonConstructor]
        public SuccessResponse(string status, string url)
            : base(status)
        {
            if (status == "0")
            {
                throw new System.Exception("SuccessResponse: status is zero");
            }

            this.status = status;
            URL = url;
            success = true;
        }

        public override string ToString()
        {
            return MegaReflections.MegaToString(this);
        }
    }

    public class ErrorResponse : Response
    {
        [JsonProperty("code")]
        public string code { get; set; }

        [JsonProperty("msgs")]
        public ErrorMessages msgs { get; set; }

        /// <summary>
        /// Only the exact string "1" is rejected, so an error reply whose status is another
        /// non-failure value still constructs.
        /// </summary>
        [JsonConstructor]
        public ErrorResponse(string status, string code, ErrorMessages messages)
            : base(status)
        {
            if (status == "1")
            {
                throw new System.Exception("ErrorResponse: status is 1 - Not error?");
            }

            this.status = status;
            this.code = code;
            if (messages != null)
            {
                // The incoming messages are wrapped in a new ErrorMessages rather than kept, and
                // null becomes an empty list so msgs is never null.
                msgs = new ErrorMessages(messages);
            }
            else
            {
                msgs = new ErrorMessages();
            }
            success = false;
        }

        /// <summary>
        /// Builds a local failure reply with status "0" and a single message that carries the code.
        /// </summary>
        public static ErrorResponse CreateFromCode(ErrorCode erc)
        {
            ErrorResponse err = new ErrorResponse("0", erc.iCode.ToString(), 
                new ErrorMessages() { new ErrorMessage() { code = 
                    erc.iCode.ToString(), msg = erc.Message } });
            return err;
        }

        public override string ToString()
        {
            return MegaReflections.MegaToString(this);
        }
    }
}
