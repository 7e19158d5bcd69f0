/*
 * Shared filter of the sales-collection searches: a date window on top of the type and status
 * criteria, each nullable so a search may leave it unset.
 */
using System;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public abstract class SalesCollectionBaseSearchModel : BaseSearchModel, ISalesCollectionBaseSearchModel
	{
		/// <summary>
		/// Either bound may be left null to leave that side of the date window open.
		/// </summary>
		public DateTime? MinDate { get; set; }
		public DateTime? MaxDate { get; set; }
		public int? TypeID { get; set; }
		/// <summary>
		/// Each exclusion comes in a single and an array form. Both are held side by side and
		/// nothing here merges them, and the int?[] arrays may hold null elements.
		/// </summary>
		public int? ExcludedTypeID { get; set; }
		public int?[] ExcludedTypeIDs { get; set; }
		public string TypeKey { get; set; }
		public string ExcludedTypeKey { get; set; }
		public string[] ExcludedTypeKeys { get; set; }
		public string TypeName { get; set; }
		public string ExcludedTypeName { get; set; }
		public string[] ExcludedTypeNames { get; set; }
		public string TypeDisplayName { get; set; }
		public string ExcludedTypeDisplayName { get; set; }
		public string[] ExcludedTypeDisplayNames { get; set; }
		/// <summary>
		/// Status criteria mirror the type criteria one for one: ID, key, name and display name,
		/// each with single and array exclusions.
		/// </summary>
		public int? StatusID { get; set; }
		public int? ExcludedStatusID { get; set; }
		public int?[] ExcludedStatusIDs { get; set; }
		public string StatusKey { get; set; }
		public string ExcludedStatusKey { get; set; }
		public string[] ExcludedStatusKeys { get; set; }
		public string StatusName { get; set; }
		public string ExcludedStatusName { get; set; }
		public string[] ExcludedStatusNames { get; set; }
		public string StatusDisplayName { get; set; }
		public string ExcludedStatusDisplayName { get; set; }
		public string[] ExcludedStatusDisplayNames { get; set; }
	}
}
