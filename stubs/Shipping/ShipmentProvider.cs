// Stand-in for the carriers' rating servers (UPS and the like can't be reached here): a small
// rate table of its own. Each active ship carrier method of an active outbound carrier in the
// database is offered; its rate grows with the billable weight of the packages, the zone between
// the two addresses, and the method's rank among its carrier's methods.
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers.Shipments;

namespace MileTro.Integration.Shipping
{
	public class ShipmentRate : IShipmentRate
	{
		public decimal Rate { get; set; }
		public string OptionCode { get; set; }
		public string OptionName { get; set; }
		public string FullOptionName { get; set; }
		public string CarrierName { get; set; }
	}

	public class ShipmentProvider : IShipmentProvider
	{
		private const decimal BaseCharge = 4.00m, PerPound = 0.85m, DimDivisor = 139m;
		private static readonly decimal[] ZoneFactors = { 1.00m, 1.35m, 2.20m };
		public IEnumerable<IShipmentRate> GetRates(List<IPackageModel> packages, IAddressModel to, IAddressModel from)
		{
			if (packages == null || !packages.Any() || to == null) return new List<IShipmentRate>();
			// Billable weight: the greater of the actual and the dimensional weight, per package and count, at least 1 lb
			var weight = Math.Max(1m, packages.Sum(p => Math.Max(p.Weight, p.Width * p.Depth * p.Height / DimDivisor) * (p.PackageQuantity ?? 1m)));
			var zoneFactor = ZoneFactors[Zone(to, from)];
			var context = new MileTroEntities();
			var methods = context.ShipCarrierMethods.Include(m => m.ShipCarrier)
				.Where(m => m.Active && m.ShipCarrier.Active && m.ShipCarrier.IsOutbound)
				.OrderBy(m => m.ShipCarrierID).ThenBy(m => m.ID)
				.ToList();
			return methods.GroupBy(m => m.ShipCarrierID)
				.SelectMany(g => g.Select((m, rank) => new ShipmentRate
				{
					Rate = Math.Round((BaseCharge + PerPound * weight) * zoneFactor * (1m + 0.5m * rank), 2, MidpointRounding.AwayFromZero),
					OptionCode = m.CustomKey ?? m.Name,
					OptionName = m.Name,
					FullOptionName = m.ShipCarrier.Name + " " + m.Name,
					CarrierName = m.ShipCarrier.Name,
				}))
				.ToList<IShipmentRate>();
		}

		/// <summary>0 within one region, 1 within one country (or no origin), 2 between countries.</summary>
		private static int Zone(IAddressModel to, IAddressModel from)
		{
			if (from == null) return 1;
			if (!Same(CountryOf(to), CountryOf(from))) return 2;
			return Same(RegionOf(to), RegionOf(from)) ? 0 : 1;
		}

		private static string CountryOf(IAddressModel a) => a.CountryCode ?? a.CountryCustomKey ?? a.CountryName ?? a.CountryID?.ToString();

		private static string RegionOf(IAddressModel a) => a.StateProvinceCode ?? a.RegionCustomKey ?? a.RegionName ?? a.RegionID?.ToString();

		private static bool Same(string a, string b) => a == null || b == null || string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
	}
}
