/*
 * Search counterpart of ContactableBaseModel. It adds phone, fax and email criteria on top of the
 * name and description criteria from NameableBaseSearchModel. One request can therefore filter on
 * identity, modification time, paging, naming and contact fields together.
 */
using ServiceStack;

namespace MileTro.Models
{
	/// <summary>
	/// Each criterion is a nullable string, so a search may supply any subset of the three.
	/// </summary>
	public abstract class ContactableBaseSearchModel : NameableBaseSearchModel, Interfaces.Models.IContactableBaseSearchModel
	{
		/// <summary>
		/// Gets or sets the phone.
		/// </summary>
		/// <value>
		/// The phone.
		/// </value>
		[ApiMember(Name = "Phone", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Will return objects with same or similar Phone Numbers (Case-Insensitive, checks Phones 1, 2 and 3)")]
		public string Phone { get; set; }

		/// <summary>
		/// Gets or sets the fax.
		/// </summary>
		/// <value>
		/// The fax.
		/// </value>
		[ApiMember(Name = "Fax", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Will return objects with same or similar Fax Numbers (Case-Insensitive)")]
		public string Fax { get; set; }

		/// <summary>
		/// Gets or sets the email.
		/// </summary>
		/// <value>
		/// The email.
		/// </value>
		[ApiMember(Name = "Email", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Will return objects with same or similar Email Addresses (Case-Insensitive)")]
		public string Email { get; set; }
	}
}
