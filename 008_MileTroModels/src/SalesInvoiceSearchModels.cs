using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class SalesInvoiceSearchModel: SalesCollectionBaseSearchModel, ISalesInvoiceSearchModel
	{
		/// <inheritdoc />
        [ApiMember(Name = "UserExternalID", IsRequired = false, DataType = "string", ParameterType = "body")]
        public string UserExternalID { get; set; }

		/// <inheritdoc />
        [ApiMember(Name = "AccountID", IsRequired = false, DataType = "int?", ParameterType = "body")]
        public int? AccountID { get; set; }
	}
}
