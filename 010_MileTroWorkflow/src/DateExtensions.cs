/*
 * Small helpers the workflows use from namespace MileTro: the timestamp every write stamps on its
 * rows, clamping of dates to the range a smalldatetime column holds, an empty sequence for a null
 * one, and the enum member whose [Description] (or name) matches a string.
 */
namespace MileTro
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;

	public static class DateExtensions
	{
		private static readonly DateTime MinSmallDateTime = new DateTime(1900, 1, 1);
		private static readonly DateTime MaxSmallDateTime = new DateTime(2079, 6, 6);

		/// <summary>Gets the timestamp for created and updated dates: the server's local time.</summary>
		public static DateTime GenDateTime => DateTime.Now;

		/// <summary>Clamps the date to the range a smalldatetime column holds.</summary>
		public static DateTime ConstrainDateTime(this DateTime value) => value < MinSmallDateTime ? MinSmallDateTime : value > MaxSmallDateTime ? MaxSmallDateTime : value;

		/// <summary>Clamps the date to the range a smalldatetime column holds; null stays null.</summary>
		public static DateTime? ConstrainDateTime(this DateTime? value) => value?.ConstrainDateTime();
	}

	public static class WorkflowExtensions
	{
		public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> source) => source ?? Enumerable.Empty<T>();

		/// <summary>Gets the enum member whose [Description] or name equals the text.</summary>
		public static T GetValueFromDescription<T>(this string description) where T : struct
		{
			foreach (var field in typeof(T).GetFields().Where(f => f.IsLiteral))
			{
				var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
				if ((attribute?.Description ?? field.Name) == description || field.Name == description)
				{
					return (T)field.GetValue(null);
				}
			}

			throw new ArgumentException("No " + typeof(T).Name + " has the description '" + description + "'", nameof(description));
		}
	}
}
