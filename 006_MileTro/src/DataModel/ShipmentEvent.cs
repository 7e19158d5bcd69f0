/*
 * Entity Framework entity for one dated event in a shipment's tracking history. Both of its
 * foreign keys are non-nullable, so it must point at a Shipment, whose ShipmentEvents collection
 * holds it, and at an Address.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Shipping.ShipmentEvent")]
	public class ShipmentEvent : IShipmentEvent
	{
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		[StringIsUnicode(false)]
		public string Note { get; set; }

		/// <summary>
		/// Plain DateTime without the smalldatetime column type used for the audit dates, so the
		/// event time keeps its seconds.
		/// </summary>
		public DateTime EventDate { get; set; }

		[ForeignKey("Address")]
		public int AddressID { get; set; }
		public virtual Address Address { get; set; }

		[ForeignKey("Shipment")]
		public int ShipmentID { get; set; }
		public virtual Shipment Shipment { get; set; }
	}
}
