/*
 * One error entry: a key, a short summary and fuller details.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class ResponseError : IResponseError
	{
		public string Key { get; set; }
		public string Summary { get; set; }
		public string Details { get; set; }
	}
}
