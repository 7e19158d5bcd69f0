using System;

namespace MileTro.DataModel
{
	/// <summary>
	/// Property will be forced to NOT map on MapListings
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class DontMapListingAttribute : System.Attribute
	{
	}
}
