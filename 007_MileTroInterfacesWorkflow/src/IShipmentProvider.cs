using System.Collections.Generic;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Providers.Shipments
{
	/// <summary>
	/// One shipping rate offered by a carrier.
	/// </summary>
	public interface IShipmentRate
	{
		decimal Rate { get; }
		string OptionCode { get; }
		string OptionName { get; }
		string FullOptionName { get; }
		string CarrierName { get; }
	}

	/// <summary>
	/// Rates packages shipped between two addresses.
	/// </summary>
	public interface IShipmentProvider
	{
		IEnumerable<IShipmentRate> GetRates(List<IPackageModel> packages, IAddressModel to, IAddressModel from);
	}
}
