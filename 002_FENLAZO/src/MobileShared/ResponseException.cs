/*
 * Exception thrown by QueryManager.SendPostRequest for a failed status. It keeps the status code
 * and raw body and tries to read the server's error from the body's ResponseStatus entry; when
 * that succeeds, Message returns the server's text.
 */
using System;
using System.Collections.Generic;
using System.Net;
using FENLAZO;

namespace MobileShared;

public class ResponseException : Exception
{
	/// <summary>
	/// If ErrorModel exists but its Message is empty, this returns an empty string rather than the
	/// base message, because ?? skips only null.
	/// </summary>
	public override string Message => ErrorModel?.Message ?? base.Message;

	public HttpStatusCode StatusCode { get; private set; }

	public string ResponseBody { get; private set; }

	public HttpErrorResponseModel ErrorModel { get; private set; }

	public ResponseException(HttpStatusCode statusCode, string body)
	{
		StatusCode = statusCode;
		ResponseBody = body;
		try
		{
			// Expects a body like {"ResponseStatus": {...}}. Non-JSON gives null, and a missing
			// key throws KeyNotFoundException, which is caught below and leaves ErrorModel null.
			Dictionary<string, HttpErrorResponseModel> dictionary = JSonSerializer.DeserializeObject<Dictionary<string, HttpErrorResponseModel>>(body);
			if (dictionary != null)
			{
				ErrorModel = dictionary["ResponseStatus"];
			}
		}
		catch (Exception)
		{
		}
	}
}
