/*
 * Keeps notes, payments and linked sales orders as lists of concrete model types and exposes each
 * through an explicit interface property that converts on every access. Reading an interface list
 * builds a new list over the same items, so adding to it leaves the stored list unchanged.
 * Assigning one casts each item to the concrete type, so an item of any other implementing type
 * throws InvalidCastException; null stays null both ways.
 */
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using MileTro.Interfaces;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class SalesInvoiceModel : SalesCollectionBaseModel, ISalesInvoiceModel
	{
		/// <inheritdoc />
		List<INoteModel> IHaveNotesBaseModel.Notes { get { return Notes?.ToList<INoteModel>(); } set { Notes = value != null ? value.Cast<NoteModel>().ToList() : null; } }

		/// <inheritdoc />
		[ApiMember(Name = "Notes", IsRequired = false, DataType = "List<NoteModel>", ParameterType = "body", Description = "Notes for the object, optional")]
		public List<NoteModel> Notes { get; set; }

		/// <summary>
		/// Optional reference to a single sales order, separate from AssociatedSalesOrders, whose
		/// link records each carry both a SalesInvoiceID and a SalesOrderID.
		/// </summary>
		public int? SalesOrderID { get; set; }

		/// <inheritdoc />
		List<IPaymentModel> ISalesInvoiceModel.PaymentDetail { get { return PaymentDetail?.ToList<IPaymentModel>(); } set { PaymentDetail = value != null ? value.Cast<PaymentModel>().ToList() : null; } }
		
		/// <inheritdoc />
		public List<PaymentModel> PaymentDetail { get; set; }

		/// <summary>Tracking and arrival of the sales order this invoice bills, if any.</summary>
		public SalesOrderShippingModel ShippingDetail { get; set; }

		/// <inheritdoc />
		List<ISalesOrderSalesInvoiceModel> ISalesInvoiceModel.AssociatedSalesOrders { get { return AssociatedSalesOrders?.ToList<ISalesOrderSalesInvoiceModel>(); } set { AssociatedSalesOrders = value != null ? value.Cast<SalesOrderSalesInvoiceModel>().ToList() : null; } }

		/// <inheritdoc />
		public List<SalesOrderSalesInvoiceModel> AssociatedSalesOrders { get; set; }
	}
}
