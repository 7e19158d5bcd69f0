/*
 * Carries the filter criteria of a shipment search request on top of the base search fields. Type
 * and status each take an ID, key, name or display name to match, plus a single value and an array
 * to exclude, and a tracking number completes the set. The ApiMember attributes describe each
 * property to ServiceStack's API metadata as an optional body parameter, and the class holds no
 * logic of its own.
 */
using MileTro.Interfaces.Models;
using ServiceStack;
using System;

namespace MileTro.Models
{
	/// <summary>
	/// Besides IShipmentSearchModel, the class implements the nullable type and nullable status
	/// interfaces; its TypeID and StatusID are int?, so a request can omit them instead of sending
	/// 0.
	/// </summary>
	public class ShipmentSearchModel : BaseSearchModel, IShipmentSearchModel, IHaveANullableTypeBaseSearchModel, IHaveANullableStatusBaseSearchModel
    {
		// Type
		[ApiMember(Name = "TypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects")]
		public int? TypeID { get; set; }


		/// <summary>
		/// A single excluded type ID sits beside ExcludedTypeIDs, so a request can give one value,
		/// a list, or both, and here both are only data.
		/// </summary>
		[ApiMember(Name = "ExcludedTypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects to specifically exclude")]
		public int? ExcludedTypeID { get; set; }

		/// <summary>
		/// Elements are int?, so the array can hold null entries as well as being null or empty,
		/// and nothing in this class checks for either.
		/// </summary>
		[ApiMember(Name = "ExcludedTypeIDs", DataType = "int?[]", ParameterType = "body", IsRequired = false, Description = "The Type IDs for objects to specifically exclude")]
		public int?[] ExcludedTypeIDs { get; set; }

		/// <summary>
		/// Key, name and display name repeat the ID pattern with strings: one value to match, one
		/// value to exclude and an array to exclude.
		/// </summary>
		[ApiMember(Name = "TypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects")]
		public string TypeKey { get; set; }


		[ApiMember(Name = "ExcludedTypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects to specifically exclude")]
		public string ExcludedTypeKey { get; set; }

		[ApiMember(Name = "ExcludedTypeKeys", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Keys for objects to specifically exclude")]
		public string[] ExcludedTypeKeys { get; set; }

		[ApiMember(Name = "TypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects")]
		public string TypeName { get; set; }


		[ApiMember(Name = "ExcludedTypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects to specifically exclude")]
		public string ExcludedTypeName { get; set; }

		[ApiMember(Name = "ExcludedTypeNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Names for objects to specifically exclude")]
		public string[] ExcludedTypeNames { get; set; }

		[ApiMember(Name = "TypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects")]
		public string TypeDisplayName { get; set; }


		[ApiMember(Name = "ExcludedTypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects to specifically exclude")]
		public string ExcludedTypeDisplayName { get; set; }

		[ApiMember(Name = "ExcludedTypeDisplayNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Display Names for objects to specifically exclude")]
		public string[] ExcludedTypeDisplayNames { get; set; }

		// Status
		[ApiMember(Name = "StatusID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Status ID for objects")]
		public int? StatusID { get; set; }


		/// <summary>
		/// Status filters mirror the type filters field for field: ID, key, name and display name,
		/// each with a match, a single exclusion and an exclusion array.
		/// </summary>
		[ApiMember(Name = "ExcludedStatusID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Status ID for objects to specifically exclude")]
		public int? ExcludedStatusID { get; set; }

		/// <summary>
		/// As with types, the array holds nullable ints, so a request can send a null entry.
		/// </summary>
		[ApiMember(Name = "ExcludedStatusIDs", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Status IDs for objects to specifically exclude")]
		public int?[] ExcludedStatusIDs { get; set; }

		[ApiMember(Name = "StatusKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Key for objects")]
		public string StatusKey { get; set; }


		[ApiMember(Name = "ExcludedStatusKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Key for objects to specifically exclude")]
		public string ExcludedStatusKey { get; set; }

		[ApiMember(Name = "ExcludedStatusKeys", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Keys for objects to specifically exclude")]
		public string[] ExcludedStatusKeys { get; set; }

		/// <summary>
		/// These filters are plain strings, so a request can send null and an empty string as
		/// distinct values.
		/// </summary>
		[ApiMember(Name = "StatusName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Name for objects")]
		public string StatusName { get; set; }


		[ApiMember(Name = "ExcludedStatusName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Name for objects to specifically exclude")]
		public string ExcludedStatusName { get; set; }

		[ApiMember(Name = "ExcludedStatusNames", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Names for objects to specifically exclude")]
		public string[] ExcludedStatusNames { get; set; }

		[ApiMember(Name = "StatusDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Display Name for objects")]
		public string StatusDisplayName { get; set; }


		[ApiMember(Name = "ExcludedStatusDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Display Name for objects to specifically exclude")]
		public string ExcludedStatusDisplayName { get; set; }

		/// <summary>
		/// Last of the status filters; the tracking number after it is the only shipment-specific
		/// search field, and it has no Description, so it shows none in the API metadata.
		/// </summary>
		[ApiMember(Name = "ExcludedStatusDisplayNames", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Display Names for objects to specifically exclude")]
		public string[] ExcludedStatusDisplayNames { get; set; }

		// Custom Properties
		[ApiMember(Name = "TrackingNumber", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string TrackingNumber { get; set; }
	}
}
