/*
 * Search counterpart of NameableBaseModel, adding name and description criteria to
 * BaseSearchModel. ContactableBaseSearchModel extends it.
 */
using ServiceStack;

namespace MileTro.Models
{
	/// <summary>
	/// Name here is documented as optional, unlike in NameableBaseModel. Both criteria are null
	/// when absent.
	/// </summary>
	public abstract class NameableBaseSearchModel : BaseSearchModel, Interfaces.Models.INameableBaseSearchModel
	{
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		[ApiMember(Name = "Name", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Will return objects with same or similar Names (Case-Insensitive)")]
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		[ApiMember(Name = "Description", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Will return objects with same or similar Descriptions (Case-Insensitive)")]
		public string Description { get; set; }
	}
}
