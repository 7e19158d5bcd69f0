/*
 * Pairs one payment with one sales order and holds each as an ID and as an optional full model;
 * the interface properties cast the values assigned to them to the concrete models.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <summary>
	/// Basic relationship between SalesOrder and Payment
	/// </summary>
	public class SalesOrderPaymentModel : BaseModel, ISalesOrderPaymentModel
    {
		#region Payment
		public int PaymentID { get; set; }
        public PaymentModel Payment { get; set; }
        /// <summary>
        /// A value that is not a PaymentModel throws InvalidCastException, and setting the model
        /// leaves PaymentID as it was.
        /// </summary>
        IPaymentModel ISalesOrderPaymentModel.Payment { get { return Payment; } set { Payment = (PaymentModel)value; } }
        #endregion Payment
        #region SalesOrder
        public int SalesOrderID { get; set; }
        public SalesOrderModel SalesOrder { get; set; }
        ISalesOrderModel ISalesOrderPaymentModel.SalesOrder { get { return SalesOrder; } set { SalesOrder = (SalesOrderModel)value; } }
		#endregion SalesOrder
	}
}
