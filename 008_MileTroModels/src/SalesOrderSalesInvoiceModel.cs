using MileTro.Interfaces;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class SalesOrderSalesInvoiceModel: BaseModel, ISalesOrderSalesInvoiceModel
	{
		/// <inheritdoc />
		public int SalesInvoiceID { get; set; }

		/// <inheritdoc />
		ISalesInvoiceModel ISalesOrderSalesInvoiceModel.SalesInvoice { get { return SalesInvoice; } set { SalesInvoice = (SalesInvoiceModel)value; } }
		
		/// <inheritdoc />
		public SalesInvoiceModel SalesInvoice { get; set; }

		/// <inheritdoc />
		public int SalesOrderID { get; set; }

		/// <inheritdoc />
		ISalesOrderModel ISalesOrderSalesInvoiceModel.SalesOrder { get { return SalesOrder; } set { SalesOrder = (SalesOrderModel)value; } }
		
		/// <inheritdoc />
		public SalesOrderModel SalesOrder { get; set; }
	}
}
