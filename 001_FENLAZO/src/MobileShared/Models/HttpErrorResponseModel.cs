/*
 * Holds an error code, message and stack trace as plain settable strings.
 */
namespace MobileShared.Models
{
    public class HttpErrorResponseModel
    {
        public string ErrorCode { get; set; }

        public string Message { get; set; }

        public string StackTrace { get; set; }
    }
}
