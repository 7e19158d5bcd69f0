/*
 * A purchase order to a vendor: the shared sales-collection data plus the vendor, the receiving
 * inventory location, the free-on-board term and the release and receipt dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class PurchaseOrderModel : SalesCollectionBaseModel, IPurchaseOrderModel
	{
		public int? VendorID { get; set; }
		public int? InventoryLocationID { get; set; }
		public int? FreeOnBoardID { get; set; }
		public DateTime? ReleaseDate { get; set; }
		public DateTime? EstimatedReceiptDate { get; set; }
		public DateTime? ActualReceiptDate { get; set; }
		public List<NoteModel> Notes { get; set; }
		List<INoteModel> IHaveNotesBaseModel.Notes { get { return Notes?.ToList<INoteModel>(); } set { Notes = value?.Cast<NoteModel>().ToList(); } }
	}
}
