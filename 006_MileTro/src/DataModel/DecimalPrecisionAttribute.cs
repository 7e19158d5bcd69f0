using System;
using System.Data.Entity;

namespace MileTro.DataModel
{
	/// <summary>
	/// Specifies that the property uses a certain precision and scale in the database.
	/// Precision is the total number of digits that can be stored in the database, while scale is the number of those digits after the decimal point.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class DecimalPrecisionAttribute : System.Attribute
	{
		/// <summary>
		/// Specifies that the property uses a certain precision and scale in the database.
		/// Precision is the total number of digits that can be stored in the database, while scale is the number of those digits after the decimal point.
		/// </summary>
		/// <param name="precision">The total number of digits that can be stored in the database</param>
		/// <param name="scale">The number of digits after the decimal point</param>
		public DecimalPrecisionAttribute(Byte precision, Byte scale)
		{
			Precision = precision;
			Scale = scale;
		}

		/// <summary>
		/// The total number of digits that can be stored in the database
		/// </summary>
		public Byte Precision { get; }

		/// <summary>
		/// The number of digits after the decimal point
		/// </summary>
		public Byte Scale { get; }
	}
}
