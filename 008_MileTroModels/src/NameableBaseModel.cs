/*
 * Adds a name and a description to BaseModel and is the parent of ContactableBaseModel.
 */
using ServiceStack;

namespace MileTro.Models
{
	/// <summary>
	/// Name is the only member of this model chain documented as required, with a 128-character
	/// limit, yet the property itself accepts null. Description has no documented limit.
	/// </summary>
	public abstract class NameableBaseModel : BaseModel, Interfaces.Models.INameableBaseModel
	{
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		[ApiMember(Name = "Name", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Name of the object, required, max length 128 characters")]
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		[ApiMember(Name = "Description", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Description of the object, optional, no max length and ideal for storing long HTML content")]
		public string Description { get; set; }
	}
}
