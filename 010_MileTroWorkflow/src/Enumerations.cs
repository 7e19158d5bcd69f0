/*
 * Constants the workflows compare and store as row IDs. The numbers are the IDs of the rows the
 * default data seeds in the matching type and status tables.
 */
namespace MileTro.Enumerations
{
	/// <summary>Statuses of a cart (CartStatus IDs).</summary>
	public enum CartStatuses
	{
		Pending = 1
	}
}

namespace MileTro
{
	using MileTro.Core.Enums;

	/// <summary>Item types of cart lines, as stored in the nullable ItemType column.</summary>
	public static class CartItemType
	{
		public const int Product = (int)ItemType.Item;
		public const int Misc = (int)ItemType.OrderDiscount;
		public const int ShippingDiscount = (int)ItemType.ShippingDiscount;
	}

	/// <summary>
	/// Attribute types of general attributes (AttributeType IDs), beside those the other attribute workflows write
	/// as numbers (2 sales order, 4 product, 5 category, 7 account, 10 sales quote, 14 user, 15-18).
	/// </summary>
	public enum GeneralAttributeTypes
	{
		Cart = 3,
		SalesInvoice = 11,
		PurchaseOrder = 12
	}

	/// <summary>Category types (CategoryType IDs).</summary>
	public enum CategoryTypeEnum
	{
		Normal = 1
	}

	/// <summary>Media library types (LibraryType IDs).</summary>
	public enum LibraryTypeEnum
	{
		Image = 1,
		CategoryImage = 2
	}

	/// <summary>Image formats (the FormatID of an image).</summary>
	public enum ImageFormatEnum
	{
		Jpg = 1
	}

	/// <summary>Who may read a stored file (the FileAccessTypeID of a file link).</summary>
	public enum FileAccessTypeEnum
	{
		Public = 1,
		Private = 2
	}
}
