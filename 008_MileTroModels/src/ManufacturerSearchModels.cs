using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class ManufacturerSearchModel: ContactableBaseSearchModel, IManufacturerSearchModel
	{
		/// <inheritdoc />
		[ApiMember(Name = "AddressID", Description = "Address ID for search", IsRequired = false, DataType = "int?", ParameterType = "data")]
		public int? AddressID { get; set; }
	}
}
