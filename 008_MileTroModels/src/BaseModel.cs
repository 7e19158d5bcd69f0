/*
 * Shared base for every store data object sent through the web API. It holds the identifier,
 * custom key, soft-delete flag and timestamps that NameableBaseModel and then ContactableBaseModel
 * inherit. Each property is a plain auto-property. Its ServiceStack ApiMember attribute only
 * documents it in the API metadata, so nothing here validates input or supplies defaults.
 */
using System;
using ServiceStack;

namespace MileTro.Models
{
	/// <summary>
	/// Active is a plain bool and CreatedDate is a non-nullable DateTime, so a request body that
	/// leaves them out yields false and DateTime.MinValue. An omitted Active therefore reads as
	/// inactive. UpdatedDate stays null until it is set. ID is nullable, so a create may send it as
	/// null or 0, as its description allows.
	/// </summary>
	public abstract class BaseModel : Interfaces.Models.IBaseModel
	{
		/// <summary>
		/// Gets or sets the id.
		/// </summary>
		/// <value>
		/// The id.
		/// </value>
		[ApiMember(Name = "ID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Identifier of the object (required when submitting Updates, must be blank or 0 for Creates")]
		public int? ID { get; set; }

		/// <summary>
		/// Gets or sets the custom key.
		/// </summary>
		/// <value>
		/// The custom key.
		/// </value>
		[ApiMember(Name = "CustomKey", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Custom Key of the object, optional when not using an ERP integration, max 128 characters")]
		public string CustomKey { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="BaseModel"/> is active.
		/// </summary>
		/// <value>
		///   <c>true</c> if active; otherwise, <c>false</c>.
		/// </value>
		[ApiMember(Name = "Active", IsRequired = false, DataType = "bool", ParameterType = "body", Description = "Whether the object is active. Inactive objects are essentially 'Soft-Deleted'. Ensure you set this to true to keep the object alive!")]
		public bool Active { get; set; }

		/// <summary>
		/// Gets or sets the created date.
		/// </summary>
		/// <value>
		/// The created date.
		/// </value>
		[ApiMember(Name = "CreatedDate", IsRequired = false, DataType = "string", ParameterType = "body", Description = "The original date this object was created. Not required for Creates, will be automatically set")]
		public DateTime CreatedDate { get; set; }

		/// <summary>
		/// Gets or sets the updated date.
		/// </summary>
		/// <value>
		/// The updated date.
		/// </value>
		[ApiMember(Name = "UpdatedDate", IsRequired = false, DataType = "string", ParameterType = "body", Description = "The last time the object was modified. Not Required for Updates, will be automatically set")]
		public DateTime? UpdatedDate { get; set; }
	}
}
