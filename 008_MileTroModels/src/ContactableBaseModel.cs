/*
 * Adds optional phone, fax and email strings to the named model, completing the BaseModel,
 * NameableBaseModel, ContactableBaseModel chain with contact details.
 */
using ServiceStack;

namespace MileTro.Models
{
	/// <summary>
	/// The length limits for these fields appear only in the ApiMember descriptions. The properties
	/// accept any string or null, and nothing in this class enforces the limits.
	/// </summary>
	public abstract class ContactableBaseModel : NameableBaseModel, Interfaces.Models.IContactableBaseModel
	{
		/// <summary>
		/// Gets or sets the phone.
		/// </summary>
		/// <value>
		/// The phone.
		/// </value>
		[ApiMember(Name = "Phone", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Primary Phone Number, optional, max length 64 characters")]
		public string Phone { get; set; }

		/// <summary>
		/// Gets or sets the fax.
		/// </summary>
		/// <value>
		/// The fax.
		/// </value>
		[ApiMember(Name = "Fax", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Fax Number, optional, max length 64 characters")]
		public string Fax { get; set; }

		/// <summary>
		/// Gets or sets the email.
		/// </summary>
		/// <value>
		/// The email.
		/// </value>
		[ApiMember(Name = "Email", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Email Address, optional, max length 256 characters")]
		public string Email { get; set; }
	}
}
