using System;

namespace MileTro.DataModel
{
	/// <summary>
	/// Specifies that the string isUnicode.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class StringIsUnicodeAttribute : System.Attribute
	{
		public StringIsUnicodeAttribute(bool isUnicode)
		{
			IsUnicode = isUnicode;
		}

		public bool IsUnicode { get; }
	}
}
