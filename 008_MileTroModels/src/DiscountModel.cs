/*
 * A discount definition: value and value type, rounding, validity dates, usage limits, priority
 * and whether it combines with others. Codes, Products, ProductTypes and Categories list the
 * linked rows, each carried as a DiscountModel holding the linked key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class DiscountModel : NameableBaseModel, IDiscountModel
	{
		public int DiscountTypeID { get; set; }
		public int ValueType { get; set; }
		public decimal Value { get; set; }
		public int? RoundingOperation { get; set; }
		public int? RoundingType { get; set; }
		public DateTime? StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public int? UsageLimit { get; set; }
		public bool UsageLimitByUser { get; set; }
		public int Priority { get; set; }
		public bool CanCombine { get; set; }
		public bool Enable { get; set; }
		public string Code { get; set; }
		public int ProductID { get; set; }
		public int ProductTypeID { get; set; }
		public int CategoryID { get; set; }
		public List<DiscountModel> Codes { get; set; }
		List<IDiscountModel> IDiscountModel.Codes { get { return Codes?.ToList<IDiscountModel>(); } set { Codes = value?.Cast<DiscountModel>().ToList(); } }
		public List<DiscountModel> Products { get; set; }
		List<IDiscountModel> IDiscountModel.Products { get { return Products?.ToList<IDiscountModel>(); } set { Products = value?.Cast<DiscountModel>().ToList(); } }
		public List<DiscountModel> ProductTypes { get; set; }
		List<IDiscountModel> IDiscountModel.ProductTypes { get { return ProductTypes?.ToList<IDiscountModel>(); } set { ProductTypes = value?.Cast<DiscountModel>().ToList(); } }
		public List<DiscountModel> Categories { get; set; }
		List<IDiscountModel> IDiscountModel.Categories { get { return Categories?.ToList<IDiscountModel>(); } set { Categories = value?.Cast<DiscountModel>().ToList(); } }
	}
}
