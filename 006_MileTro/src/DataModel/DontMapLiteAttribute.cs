using System;

namespace MileTro.DataModel
{
	/// <summary>
	/// Property will be forced to NOT map on MapLites
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class DontMapLiteAttribute : System.Attribute
	{
	}
}
