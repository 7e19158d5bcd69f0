/*
 * Describes a note whose text is in Note1, with a NoteType, and with nullable keys to an account,
 * user, cart, sales invoice, quote, order, purchase order or patient case.
 */
namespace MileTro.Interfaces.DataModel
{
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface INote : IBase, IHaveATypeBase<NoteType>
	{
		string Note1 { get; set; }
		int? AccountID { get; set; }
		Account Account { get; set; }
		int? UserID { get; set; }
		User User { get; set; }
		/// <summary>
		/// CreatedByUserID and UpdatedByUserID are separate from UserID, and each is optional.
		/// </summary>
		int? CreatedByUserID { get; set; }
		User CreatedByUser { get; set; }
		int? UpdatedByUserID { get; set; }
		User UpdatedByUser { get; set; }
		int? CartID { get; set; }
		Cart Cart { get; set; }
		int? SalesInvoiceID { get; set; }
		SalesInvoice SalesInvoice { get; set; }
		int? SalesQuoteID { get; set; }
		SalesQuote SalesQuote { get; set; }
		int? SalesOrderID { get; set; }
		SalesOrder SalesOrder { get; set; }
		int? PurchaseOrderID { get; set; }
		PurchaseOrder PurchaseOrder { get; set; }
		int? PatientCaseID { get; set; }
		PatientCase PatientCase { get; set; }
	}
}
