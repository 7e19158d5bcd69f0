/*
 * A note attached to one account, user, cart, quote, order, invoice or purchase order, with its
 * type and the user who wrote it.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class NoteModel : BaseModel, INoteModel
	{
		public string Note1 { get; set; }
		public int TypeID { get; set; }
		public NoteTypeModel Type { get; set; }
		INoteTypeModel INoteModel.Type { get { return Type; } set { Type = (NoteTypeModel)value; } }
		public int? AccountID { get; set; }
		public int? UserID { get; set; }
		public int? CartID { get; set; }
		public int? SalesQuoteID { get; set; }
		public int? SalesOrderID { get; set; }
		public int? SalesInvoiceID { get; set; }
		public int? PurchaseOrderID { get; set; }
		public int? CreatedByUserID { get; set; }
		public int? UpdatedByUserID { get; set; }
	}
}
