/*
 * Maps one row of the Shipping.CarrierInvoice table through Entity Framework: a carrier's charge
 * for one shipment, with invoice, sender, receiver and amount details, optionally linked to a
 * ShipCarrier. The class holds no logic. Its attributes set column types, lengths and indexes, and
 * EF applies the length and required rules when SaveChanges validates.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table( "Shipping.CarrierInvoice" )]
	public class CarrierInvoice : ICarrierInvoice
	{
		/// <summary>
		/// The database assigns ID on insert, so a value set beforehand is not written, and EF
		/// fills in the property from the inserted row after SaveChanges.
		/// </summary>
		[Key, DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		/// <summary>
		/// The index is not unique, so several rows can share one CustomKey, and a value over 128
		/// characters fails EF validation on save.
		/// </summary>
		[StringIsUnicode( false ), StringLength( 128 ), Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// smalldatetime keeps only whole minutes and has a narrower range than DateTime, so
		/// CreatedDate must be set before saving: its default value lies outside that range and the
		/// insert fails.
		/// </summary>
		[Column( TypeName = "smalldatetime" )]
		public DateTime CreatedDate { get; set; }

		[DontMapListing, Column( TypeName = "smalldatetime" ), Index]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }



		[StringIsUnicode( false ), StringLength( 50 )]
		public string AccountNumber { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string InvoiceNumber { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public DateTime? InvoiceDate { get; set; }

		/// <summary>
		/// Under EF's default decimal mapping, with precision 18 and scale 2, amounts keep two
		/// decimal places.
		/// </summary>
		public decimal? AmountDue { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string TrackingNumber { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string PickupRecord { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string ReferenceNo1 { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string ReferenceNo2 { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string ReferenceNo3 { get; set; }

		/// <summary>
		/// Weight is free text of up to 50 characters, not a number, so totals or comparisons on it
		/// must parse it first.
		/// </summary>
		[StringIsUnicode( false ), StringLength( 50 )]
		public string Weight { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string Zone { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string ServiceLevel { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public DateTime? PickupDate { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string SenderName { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string SenderCompanyName { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string SenderStreet { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string SenderCity { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string SenderState { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string SenderZipCode { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string ReceiverName { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string ReceiverCompanyName { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string ReceiverStreet { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string ReceiverCity { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string ReceiverState { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string ReceiverZipCode { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string ReceiverCountry { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string ThirdParty { get; set; }

		public decimal? BilledCharge { get; set; }

		public decimal? IncentiveCredit { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string InvoiceSection { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string InvoiceType { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public DateTime? InvoiceDueDate { get; set; }

		[StringIsUnicode( false ), StringLength( 200 )]
		public string Status { get; set; }

		/// <summary>
		/// Nullable, so an invoice may have no carrier; when set, it must match an existing
		/// ShipCarrier ID, and EF keeps it in step with the ShipCarrier navigation property.
		/// </summary>
		[InverseProperty( "ID" ), ForeignKey( "ShipCarrier" )]
		public int? ShipCarrierID { get; set; }
		/// <summary>
		/// virtual lets EF override the property for lazy loading when proxy creation is on.
		/// </summary>
		public virtual ShipCarrier ShipCarrier { get; set; }
	}
}
