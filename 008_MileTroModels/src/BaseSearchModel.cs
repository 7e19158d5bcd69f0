/*
 * Base filter for list searches. It mirrors the ID and CustomKey of BaseModel and adds a
 * modified-since cutoff and server-side paging. NameableBaseSearchModel,
 * ContactableBaseSearchModel and HaveAContactBaseSearchModel all build on it. Every criterion is
 * nullable or a reference type, so a search may leave any of them unset.
 */
using System;
using ServiceStack;

namespace MileTro.Models
{
	public abstract class BaseSearchModel : Interfaces.Models.IBaseSearchModel
	{
		/// <summary>
		/// Gets or sets the ID.
		/// </summary>
		/// <value>
		/// The ID.
		/// </value>
		[ApiMember(Name = "ID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Objects with the ID (will return 0 or 1 object)")]
		public int? ID { get; set; }

		/// <summary>
		/// Gets or sets the custom key.
		/// </summary>
		/// <value>
		/// The custom key.
		/// </value>
		[ApiMember(Name = "CustomKey", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Will return objects with same or similar Custom Keys (Case-Insensitive)")]
		public string CustomKey { get; set; }

		/// <summary>
		/// Gets or sets the modified since.
		/// </summary>
		/// <value>
		/// The modified since.
		/// </value>
		[ApiMember(Name = "ModifiedSince", IsRequired = false, DataType = "DateTime?", ParameterType = "body", Description = "Will return objects Modified Since this timestamp as noted by CreatedDate or UpdatedDate")]
		public DateTime? ModifiedSince { get; set; }

		/// <summary>
		/// Gets or sets the paging.
		/// </summary>
		/// <value>
		/// The paging information.
		/// </value>
		[ApiMember(Name = "Paging", IsRequired = false, DataType = "Paging", ParameterType = "body", Description = "Server-side paging information")]
		public Paging Paging { get; set; }
		/// <summary>
		/// Explicit interface property, so callers holding an IBaseSearchModel see IPaging while
		/// the class itself exposes the concrete Paging. The setter casts, so null passes through
		/// but any other IPaging implementation throws InvalidCastException.
		/// </summary>
		Interfaces.Models.IPaging Interfaces.Models.IBaseSearchModel.Paging { get { return Paging; } set { Paging = (Paging)value; } }
	}
}
