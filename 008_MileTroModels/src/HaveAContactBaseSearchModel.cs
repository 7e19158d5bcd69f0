/*
 * Search filter for objects linked to a contact, matching on that contact's id, names, phone, fax
 * and email rather than on contact fields of the object itself. It derives straight from
 * BaseSearchModel, so it carries ID, CustomKey, ModifiedSince and Paging but no Name or
 * Description criteria.
 */
using ServiceStack;

namespace MileTro.Models
{
	/// <summary>
	/// The Contact prefix keeps these criteria apart from the object's own ID and the other base
	/// criteria, so ContactID and ID can be set in the same request. ContactID is a nullable int,
	/// so leaving it null differs from sending 0. The string criteria are null when absent.
	/// </summary>
	public abstract class HaveAContactBaseSearchModel : BaseSearchModel, Interfaces.Models.IHaveAContactBaseSearchModel
	{
		/// <summary>
		/// Gets or sets the contact ID.
		/// </summary>
		/// <value>
		/// The contact ID.
		/// </value>
		[ApiMember(Name = "ContactID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Will return the with object this ID if set")]
		public int? ContactID { get; set; }

		/// <summary>
		/// Gets or sets the first name.
		/// </summary>
		/// <value>
		/// The first name.
		/// </value>
		[ApiMember(Name = "ContactFirstName", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Will return objects with same or similar First Names (Case-Insensitive)")]
		public string ContactFirstName { get; set; }

		/// <summary>
		/// Gets or sets the last name.
		/// </summary>
		/// <value>
		/// The last name.
		/// </value>
		[ApiMember(Name = "ContactLastName", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Will return objects with same or similar Last Names (Case-Insensitive)")]
		public string ContactLastName { get; set; }

		/// <summary>
		/// Gets or sets the phone.
		/// </summary>
		/// <value>
		/// The phone.
		/// </value>
		[ApiMember(Name = "ContactPhone", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Will return objects with same or similar Phone Numbers (Case-Insensitive, checks Phones 1, 2 and 3)")]
		public string ContactPhone { get; set; }

		/// <summary>
		/// Gets or sets the fax.
		/// </summary>
		/// <value>
		/// The fax.
		/// </value>
		[ApiMember(Name = "ContactFax", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Will return objects with same or similar Fax Numbers (Case-Insensitive)")]
		public string ContactFax { get; set; }

		/// <summary>
		/// Gets or sets the email.
		/// </summary>
		/// <value>
		/// The email.
		/// </value>
		[ApiMember(Name = "Email", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Will return objects with same or similar Email Addresses (Case-Insensitive)")]
		public string ContactEmail { get; set; }
	}
}
