using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class SalesInvoiceItemSearchModel: NameableBaseSearchModel, ISalesInvoiceItemSearchModel
	{
		/// <inheritdoc />
		[ApiMember]
		public int? SalesInvoiceID { get; set; }

		/// <inheritdoc />
		[ApiMember]
		public string SalesInvoiceKey { get; set; }

		/// <inheritdoc />
		[ApiMember]
		public string UserExternalID { get; set; }
	}
}
