using System;

namespace MileTro.DataModel
{
	/// <summary>
	/// Property will be forced to map on MapLites
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ForceMapLiteAttribute : System.Attribute
	{
	}
}
