/*
 * Links a sales quote to a sales order, holding each side's ID and model object as separate
 * properties that nothing here keeps in step.
 */
namespace MileTro.Models
{
    using global::MileTro.Interfaces.Models;

    public class SalesQuoteSalesOrderModel : BaseModel, ISalesQuoteSalesOrderModel
    {
        #region Helper Models
        /// <summary>
        /// A SalesQuoteSalesOrderModel must be correlated with a SalesQuoteModel
        /// </summary>
        public int SalesQuoteID { get; set; }
        public SalesQuoteModel SalesQuote { get; set; }
        /// <summary>
        /// Casting setter: null is stored as null, while an ISalesQuoteModel that is not a
        /// SalesQuoteModel throws InvalidCastException; SalesOrder below behaves the same.
        /// </summary>
        ISalesQuoteModel ISalesQuoteSalesOrderModel.SalesQuote
        {
            get { return this.SalesQuote; }
            set { this.SalesQuote = (SalesQuoteModel)value; }
        }

        /// <summary>
        /// A SalesQuoteSalesOrderModel must be correlated with a SalesOrderModel
        /// </summary>
        public int SalesOrderID { get; set; }
        public SalesOrderModel SalesOrder { get; set; }
        ISalesOrderModel ISalesQuoteSalesOrderModel.SalesOrder
        {
            get { return this.SalesOrder; }
            set { this.SalesOrder = (SalesOrderModel)value; }
        }
        #endregion
    }
}
