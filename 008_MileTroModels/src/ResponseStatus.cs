/*
 * Status text plus error list for a response; Errors is null until assigned.
 */
using System.Collections.Generic;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class ResponseStatus : IResponseStatus
	{
		public string Status { get; set; }
		public List<IResponseError> Errors { get; set; }
	}
}
