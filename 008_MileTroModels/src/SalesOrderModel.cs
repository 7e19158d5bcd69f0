/*
 * A sales order: the shared sales-collection data plus the order number, balance, tracking
 * number, the invoices raised from it, payments and notes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class SalesOrderModel : SalesCollectionBaseModel, ISalesOrderModel
	{
		public string PurchaseOrderNumber { get; set; }
		/// <summary>
		/// Nullable, unlike the inherited Total, and not computed from Total or the payments here.
		/// </summary>
		public decimal? BalanceDue { get; set; }
		public string TrackingNumber { get; set; }
		public DateTime? OrderApprovedDate { get; set; }
		public string OrderStateName { get; set; }
		public int? CustomerPriorityID { get; set; }
		public int? ParentID { get; set; }
		/// <summary>
		/// Parent and Children are set independently, so assigning one does not fill the other.
		/// ParentID is a third copy.
		/// </summary>
		public SalesOrderModel Parent { get; set; }
		ISalesOrderModel IHaveAParentBaseModel<ISalesOrderModel>.Parent { get { return Parent; } set { Parent = (SalesOrderModel)value; } }
		public List<SalesOrderModel> Children { get; set; }
		/// <summary>
		/// The interface getter returns a fresh list on each call. The setter casts every element
		/// to SalesOrderModel and throws on any other class.
		/// </summary>
		List<ISalesOrderModel> IHaveAParentBaseModel<ISalesOrderModel>.Children { get { return Children?.ToList<ISalesOrderModel>(); } set { Children = value?.Cast<SalesOrderModel>().ToList(); } }
		/// <summary>
		/// A plain flag, not derived from Children, so it can be true while Children is null.
		/// </summary>
		public bool HasChildren { get; set; }
		/// <summary>
		/// Only the IDs of the invoices, not the invoice models.
		/// </summary>
		public List<int> SalesInvoiceIDs { get; set; }
		public List<SalesOrderPaymentModel> SalesOrderPayments { get; set; }
		List<ISalesOrderPaymentModel> ISalesOrderModel.SalesOrderPayments { get { return SalesOrderPayments?.ToList<ISalesOrderPaymentModel>(); } set { SalesOrderPayments = value?.Cast<SalesOrderPaymentModel>().ToList(); } }
		public List<NoteModel> Notes { get; set; }
		List<INoteModel> IHaveNotesBaseModel.Notes { get { return Notes?.ToList<INoteModel>(); } set { Notes = value?.Cast<NoteModel>().ToList(); } }
	}
}
