/*
 * Shared base of the cart, quote, order, invoice, purchase order and patient case models: the
 * owner, the billing and shipping contacts, the subtotals and totals, type and status, and the
 * lists of items, discounts and attributes. Nothing here keeps the subtotals and Totals in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <summary>
	/// Abstract, so only subclasses are built. Each related model is exposed twice: as a concrete
	/// public property, and through an explicit interface member that casts or converts between the
	/// concrete and interface types.
	/// </summary>
	public abstract class SalesCollectionBaseModel : BaseModel, ISalesCollectionBaseModel
	{
		public DateTime? DueDate { get; set; }
		public DateTime? OriginalDate { get; set; }
		/// <summary>
		/// Subtotals and Total are non-nullable decimals, so an unset one reads 0m rather than
		/// null. The interface-typed Totals is a separate object and may be null.
		/// </summary>
		public decimal SubtotalItems { get; set; }
		public decimal SubtotalShipping { get; set; }
		public decimal SubtotalTaxes { get; set; }
		public decimal SubtotalFees { get; set; }
		public decimal SubtotalHandling { get; set; }
		public decimal SubtotalDiscounts { get; set; }
		public decimal Total { get; set; }
		public CartTotals Totals { get; set; }
		/// <summary>
		/// The interface setter casts to CartTotals, so another ICartTotals class throws
		/// InvalidCastException. Null stays null.
		/// </summary>
		ICartTotals ISalesCollectionBaseModel.Totals { get { return Totals; } set { Totals = (CartTotals)value; } }
		/// <summary>
		/// Nullable flag; nothing here copies billing data into the shipping contact when it is
		/// true.
		/// </summary>
		public bool? ShippingSameAsBilling { get; set; }
		/// <summary>
		/// Each relation is held as an ID and as a model side by side; setting one does not update
		/// the other.
		/// </summary>
		public int? BillingContactID { get; set; }
		public ContactModel BillingContact { get; set; }
		IContactModel ISalesCollectionBaseModel.BillingContact { get { return BillingContact; } set { BillingContact = (ContactModel)value; } }
		public int? ShippingContactID { get; set; }
		public ContactModel ShippingContact { get; set; }
		IContactModel ISalesCollectionBaseModel.ShippingContact { get { return ShippingContact; } set { ShippingContact = (ContactModel)value; } }
		public int? ShippingAddressID { get; set; }
		public AddressModel ShippingAddress { get; set; }
		IAddressModel ISalesCollectionBaseModel.ShippingAddress { get { return ShippingAddress; } set { ShippingAddress = (AddressModel)value; } }
		public int? ShipOptionID { get; set; }
		public ShipOptionModel ShipOption { get; set; }
		IShipOptionModel ISalesCollectionBaseModel.ShipOption { get { return ShipOption; } set { ShipOption = (ShipOptionModel)value; } }

		public int? TypeID { get; set; }
		public TypeModel Type { get; set; }
		ITypeModel IHaveANullableTypeBaseModel<ITypeModel>.Type { get { return Type; } set { Type = (TypeModel)value; } }
		/// <summary>
		/// Key and name copies of the type and status are plain strings, filled independently of
		/// Type and Status.
		/// </summary>
		public string TypeKey { get; set; }
		public string TypeName { get; set; }
		public int? StatusID { get; set; }
		public StatusModel Status { get; set; }
		IStatusModel ISalesCollectionBaseModel.Status { get { return Status; } set { Status = (StatusModel)value; } }
		public string StatusKey { get; set; }
		public string StatusName { get; set; }

		public int? UserID { get; set; }
		public UserModel User { get; set; }
		IUserModel ISalesCollectionBaseModel.User { get { return User; } set { User = (UserModel)value; } }
		public string UserKey { get; set; }
		public int? AccountID { get; set; }
		public string AccountKey { get; set; }
		public AccountModel Account { get; set; }
		IAccountModel ISalesCollectionBaseModel.Account { get { return Account; } set { Account = (AccountModel)value; } }

		public List<SalesItemBaseModel> SalesItems { get; set; }
		/// <summary>
		/// The interface getter builds a new list on every call, so adding to it leaves SalesItems
		/// unchanged; assign the list back instead. The setter casts each element to
		/// SalesItemBaseModel, and ToList runs the cast at once, so a foreign ISalesItemBaseModel
		/// throws on set. Null maps to null.
		/// </summary>
		List<ISalesItemBaseModel> ISalesCollectionBaseModel.SalesItems { get { return SalesItems?.ToList<ISalesItemBaseModel>(); } set { SalesItems = value?.Cast<SalesItemBaseModel>().ToList(); } }
		public List<DiscountModel> Discounts { get; set; }
		List<IDiscountModel> ISalesCollectionBaseModel.Discounts { get { return Discounts?.ToList<IDiscountModel>(); } set { Discounts = value?.Cast<DiscountModel>().ToList(); } }
		public List<AttributeModel> Attributes { get; set; }
		List<IAttributeModel> IHaveAttributesBaseModel.Attributes { get { return Attributes?.ToList<IAttributeModel>(); } set { Attributes = value?.Cast<AttributeModel>().ToList(); } }
	}
}
