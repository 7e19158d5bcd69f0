using System;

namespace MileTro.DataModel
{
	/// <summary>
	/// Property will be forced to map on MapListings
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ForceMapListingAttribute : System.Attribute
	{
	}
}
