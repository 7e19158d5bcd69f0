/*
 * Error details that ResponseException reads from a failed reply's ResponseStatus entry; each
 * field defaults to an empty string.
 */
namespace FENLAZO;

public class HttpErrorResponseModel
{
	public string ErrorCode { get; set; } = string.Empty;

	public string Message { get; set; } = string.Empty;

	public string StackTrace { get; set; } = string.Empty;
}
