using Newtonsoft.Json;
using BelriRix.Utility;
using BelriRix.Utility.ErrorsAndCodes;

namespace BelriRix.JSONMessages
{
    public abstract class JSONMessage
    {
        public string toJSON()
        {
            try
            {
                // The first failure of the default serialization falls back to a retry that
                // ignores missing members. A MissingMethodException gets no retry and only shows
                // an error dialog. Any path that does not succeed returns null.
                return JsonConvert.SerializeObject(this, Formatting.Indented);
            }
            catch (System.MissingMethodException)
            {
                ErrorCode erc = new ErrorCode(Codes.ERRCODE_UNKNOWN_METHOD, true);
                BelriRix.Utility.Notifier.ErrorDialog(erc);
            }
            catch (System.Exception)
            {
                try
                {
                    JsonSerializerSettings js = new JsonSerializerSettings();
                    js.MissingMemberHandling = MissingMemberHandling.Ignore;
                    return JsonConvert.SerializeObject(this, Formatting.Indented, js);
                }
                catch(System.Exception ex)
                {
                    Notifier.ErrorDialog(ex);
                }
            }

            return null;
        }
    }
}
