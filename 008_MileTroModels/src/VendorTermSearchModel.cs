/*
 * A vendor-term search type that adds no fields to the nameable search base.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class VendorTermSearchModel : NameableBaseSearchModel, IVendorTermSearchModel
	{
	}
}
