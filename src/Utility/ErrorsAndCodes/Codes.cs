/*
 * Lists numeric result codes: negative values for collector-side errors, values matching HTTP
 * status codes for server replies, and small positive values for local folder and database access
 * errors.
 */
namespace BelriRix.Utility.ErrorsAndCodes
{
    public enum Codes
    {

        //Collector Errors
        ERRCODE_DEFAULT = -1,
        ERRCODE_CONNECTION_FAILURE = -2,
        ERRCODE_UNKNOWN_METHOD = -10,
        ERRCODE_INVALID_SESSION = -20,
        ERRCODE_SESSION_INTEGRITY = -30,
        ERRCODE_UNKNOWN_DEVICE = -40,
        ERRCODE_MISSING_TOKEN = -50,
        ERRCODE_ALREADY_LOGGED_IN = -60,
        ERRCODE_AUTH_FAILED = -70,
        ERRCODE_MISSING_FIELDS = -80,
        ERRCODE_SESSION_NOT_FOUND = -90,
        ERRCODE_DEVICE_INTEGRITY = -100,
        ERRCODE_FIELD_ERR = -120,
        ERRCODE_NO_UNASS_CLIENT = -130,
        ERRCODE_DEVICE_DISABLED = -140,
        ERRCODE_UNKNOWN_COLLECTOR = -150,
        /// <summary>
        /// Values need not follow declaration order; -85 sits numerically between MISSING_FIELDS
        /// (-80) and SESSION_NOT_FOUND (-90).
        /// </summary>
        ERRCODE_EMPTY_FIELDS = -85,
        OK = 200,
        BADREQ = 400, //same as MISSING_FIELDS, but different
        UNAUTH = 403,
        CONFLICT = 409, //means that user is already logged in. 
        SERVERR = 500,

        //Login errors

        ERROR_NO_ACCESS_TO_FOLDER = 10,
        ERROR_NO_ACCESS_TO_DATABASE = 11,

    };




}
