/*
 * Adds an optional account-number filter to the base search fields.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class ShipViaSearchModel : BaseSearchModel, IShipViaSearchModel
	{
		[ApiMember]
		public string AccountNumber { get; set; }
	}
}
