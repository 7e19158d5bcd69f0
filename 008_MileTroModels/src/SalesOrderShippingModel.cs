/*
 * Shipping detail of an invoice's order: its tracking number and the arrival dates taken from
 * the linked purchase orders.
 */
using System;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class SalesOrderShippingModel : ISalesOrderShippingModel
	{
		public string TrackingNumber { get; set; }
		public DateTime? ArrivalDate { get; set; }
		public DateTime? EstimatedDeliveryDate { get; set; }
	}
}
