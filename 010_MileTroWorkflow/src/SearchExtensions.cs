/*
 * Query filters of single tables, one static class per table or family of tables. As in the base
 * filters, a null or blank argument leaves the query unchanged, and strings match as "contains",
 * ignoring case, unless strict asks for equality. "UserExternalID" is the custom key or the user name of the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Mapper;

namespace MileTro.Searching
{
	/// <summary>
	/// Shared string helpers that every text filter below relies on, so that blank input and the
	/// lower-cased, trimmed search term are handled the same way in each method.
	/// </summary>
	internal static class Text
	{
		/// <summary>
		/// True for null, empty and whitespace-only strings, which is how each text filter tells
		/// that an argument should leave the query unchanged.
		/// </summary>
		internal static bool Blank(string value) => string.IsNullOrWhiteSpace(value);
		/// <summary>
		/// Expects a non-null value: each caller tests Blank first, so by this point the string has
		/// at least one non-space character. For example, "  Smith " becomes "smith", ready for a
		/// case-insensitive Contains against a lowered column.
		/// </summary>
		internal static string Lower(string value) => value.Trim().ToLower();
	}

	/// <summary>
	/// Filters for any entity type that implements IContactableBase, so one method serves each such
	/// table instead of one copy per table.
	/// </summary>
	public static class ContactableSearchExtensions
	{
		/// <summary>
		/// The lowered search term is computed once, outside the lambda, so the expression captures
		/// a plain string and lowers only the column side. A blank phone returns the same query
		/// object untouched.
		/// </summary>
		public static IQueryable<T> FilterByPhone<T>(this IQueryable<T> query, string phone) where T : class, IContactableBase
		{
			if (Text.Blank(phone)) return query;
			var search = Text.Lower(phone);
			return query.Where(x => x.Phone.ToLower().Contains(search));
		}

		public static IQueryable<T> FilterByFax<T>(this IQueryable<T> query, string fax) where T : class, IContactableBase
		{
			if (Text.Blank(fax)) return query;
			var search = Text.Lower(fax);
			return query.Where(x => x.Fax.ToLower().Contains(search));
		}

		public static IQueryable<T> FilterByEmail<T>(this IQueryable<T> query, string email) where T : class, IContactableBase
		{
			if (Text.Blank(email)) return query;
			var search = Text.Lower(email);
			return query.Where(x => x.Email.ToLower().Contains(search));
		}
	}

	/// <summary>
	/// Filters for orders, invoices, quotes, patient cases, their item tables and purchase orders.
	/// Several generic methods here work over ISalesCollectionBase or ISalesItemBase, and the
	/// per-table wrappers further down delegate to them.
	/// </summary>
	public static class SalesSearchExtensions
	{
		/// <summary>
		/// Both bounds are inclusive and each is optional, so passing only min gives an open-ended
		/// "from" range. With max set to a date whose time part is midnight, rows created later on
		/// that same day fall outside the range.
		/// </summary>
		public static IQueryable<T> FilterSalesCollectionsByDates<T>(this IQueryable<T> query, DateTime? min, DateTime? max) where T : class, ISalesCollectionBase
		{
			// The nullable is unwrapped into a local first so that the expression captures a
			// DateTime and not the nullable; the same pattern recurs in many methods below.
			if (min.HasValue) { var from = min.Value; query = query.Where(x => x.CreatedDate >= from); }
			if (max.HasValue) { var to = max.Value; query = query.Where(x => x.CreatedDate <= to); }
			return query;
		}

		/// <summary>
		/// The shared item filter that the SalesOrderItem, SalesInvoiceItem, PatientCaseItem and
		/// CartItem wrappers call. A null masterID returns the query unchanged, so every wrapper
		/// inherits that behaviour.
		/// </summary>
		public static IQueryable<T> FilterSalesItemsByMasterID<T>(this IQueryable<T> query, int? masterID) where T : class, ISalesItemBase
		{
			if (!masterID.HasValue) return query;
			var id = masterID.Value;
			return query.Where(x => x.MasterID == id);
		}

		/// <summary>
		/// Applies each field of the search model that is set, and each one narrows the query
		/// further, so the set fields are combined with AND. A null model, or a model with every
		/// field empty, returns the query unchanged.
		/// </summary>
		public static IQueryable<SalesOrder> FilterSalesOrderBySearchModel(this IQueryable<SalesOrder> query, ISalesOrderSearchModel search)
		{
			if (search == null) return query;
			if (search.AccountID.HasValue) { var id = search.AccountID; query = query.Where(x => x.AccountID == id); }
			// Matches the user by either CustomKey or UserName, exactly and after trimming, so
			// "abc " finds a user whose CustomKey is "abc". FilterSalesOrdersByUserExternalID
			// further down matches CustomKey alone.
			if (!Text.Blank(search.UserExternalID)) { var key = search.UserExternalID.Trim(); query = query.Where(x => x.User.CustomKey == key || x.User.UserName == key); }
			// Keeps an order when at least one of its items is for a product with this exact
			// CustomKey; other items on the same order do not matter.
			if (!Text.Blank(search.ProductKey)) { var key = search.ProductKey.Trim(); query = query.Where(x => x.SalesItems.Any(i => i.Product.CustomKey == key)); }
			if (!Text.Blank(search.TrackingNumber)) { var number = search.TrackingNumber.Trim(); query = query.Where(x => x.TrackingNumber == number); }
			// Name, email and phone match by substring against the billing contact, while postal
			// code, tracking number and status names below need exact equality after trimming.
			if (!Text.Blank(search.FirstName)) { var name = Text.Lower(search.FirstName); query = query.Where(x => x.BillingContact.FirstName.ToLower().Contains(name)); }
			if (!Text.Blank(search.LastName)) { var name = Text.Lower(search.LastName); query = query.Where(x => x.BillingContact.LastName.ToLower().Contains(name)); }
			if (!Text.Blank(search.Email)) { var email = Text.Lower(search.Email); query = query.Where(x => x.BillingContact.Email1.ToLower().Contains(email)); }
			// The search is trimmed and lowered here, but Phone1 is compared as stored, unlike the
			// Email1 line above, which lowers the column as well.
			if (!Text.Blank(search.Phone)) { var phone = Text.Lower(search.Phone); query = query.Where(x => x.BillingContact.Phone1.Contains(phone)); }
			if (!Text.Blank(search.PostalCode)) { var code = search.PostalCode.Trim(); query = query.Where(x => x.BillingContact.Address.PostalCode == code); }
			if (!Text.Blank(search.ItemStatusName)) { var name = search.ItemStatusName.Trim(); query = query.Where(x => x.SalesItems.Any(i => i.Status.Name == name)); }
			// The comma list is split and trimmed, so "Cancelled, Void" becomes ["Cancelled",
			// "Void"] and orders in either status are dropped. A trailing comma adds an empty
			// string to the list, which excludes only a status whose name is empty.
			if (!Text.Blank(search.StatusExclusion)) { var names = search.StatusExclusion.Split(',').Select(s => s.Trim()).ToList(); query = query.Where(x => !names.Contains(x.Status.Name)); }
			// Drops an order when any one of its items has an excluded status, not only when every
			// item does; one matching item is enough to remove the whole order.
			if (!Text.Blank(search.ItemStatusExclusions)) { var names = search.ItemStatusExclusions.Split(',').Select(s => s.Trim()).ToList(); query = query.Where(x => !x.SalesItems.Any(i => names.Contains(i.Status.Name))); }
			return query;
		}

		/// <summary>
		/// Same filters and order of steps as the sales order method above, except that there is no
		/// TrackingNumber filter, so each rule noted there holds here as well.
		/// </summary>
		public static IQueryable<PatientCase> FilterPatientCaseBySearchModel(this IQueryable<PatientCase> query, IPatientCaseSearchModel search)
		{
			if (search == null) return query;
			if (search.AccountID.HasValue) { var id = search.AccountID; query = query.Where(x => x.AccountID == id); }
			if (!Text.Blank(search.UserExternalID)) { var key = search.UserExternalID.Trim(); query = query.Where(x => x.User.CustomKey == key || x.User.UserName == key); }
			if (!Text.Blank(search.ProductKey)) { var key = search.ProductKey.Trim(); query = query.Where(x => x.SalesItems.Any(i => i.Product.CustomKey == key)); }
			if (!Text.Blank(search.FirstName)) { var name = Text.Lower(search.FirstName); query = query.Where(x => x.BillingContact.FirstName.ToLower().Contains(name)); }
			if (!Text.Blank(search.LastName)) { var name = Text.Lower(search.LastName); query = query.Where(x => x.BillingContact.LastName.ToLower().Contains(name)); }
			if (!Text.Blank(search.Email)) { var email = Text.Lower(search.Email); query = query.Where(x => x.BillingContact.Email1.ToLower().Contains(email)); }
			if (!Text.Blank(search.Phone)) { var phone = Text.Lower(search.Phone); query = query.Where(x => x.BillingContact.Phone1.Contains(phone)); }
			if (!Text.Blank(search.PostalCode)) { var code = search.PostalCode.Trim(); query = query.Where(x => x.BillingContact.Address.PostalCode == code); }
			if (!Text.Blank(search.ItemStatusName)) { var name = search.ItemStatusName.Trim(); query = query.Where(x => x.SalesItems.Any(i => i.Status.Name == name)); }
			if (!Text.Blank(search.StatusExclusion)) { var names = search.StatusExclusion.Split(',').Select(s => s.Trim()).ToList(); query = query.Where(x => !names.Contains(x.Status.Name)); }
			if (!Text.Blank(search.ItemStatusExclusions)) { var names = search.ItemStatusExclusions.Split(',').Select(s => s.Trim()).ToList(); query = query.Where(x => !x.SalesItems.Any(i => names.Contains(i.Status.Name))); }
			return query;
		}

		/// <summary>
		/// Invoices can be narrowed only by account and by user, the user matched by CustomKey or
		/// UserName as in the order search.
		/// </summary>
		public static IQueryable<SalesInvoice> FilterSalesInvoicesBySearchModel(this IQueryable<SalesInvoice> query, ISalesInvoiceSearchModel search)
		{
			if (search == null) return query;
			if (search.AccountID.HasValue) { var id = search.AccountID; query = query.Where(x => x.AccountID == id); }
			if (!Text.Blank(search.UserExternalID)) { var key = search.UserExternalID.Trim(); query = query.Where(x => x.User.CustomKey == key || x.User.UserName == key); }
			return query;
		}

		/// <summary>
		/// Same two filters as the invoice search: account ID and user CustomKey or UserName.
		/// </summary>
		public static IQueryable<SalesQuote> FilterSalesQuotesBySearchModel(this IQueryable<SalesQuote> query, ISalesQuoteSearchModel search)
		{
			if (search == null) return query;
			if (search.AccountID.HasValue) { var id = search.AccountID; query = query.Where(x => x.AccountID == id); }
			if (!Text.Blank(search.UserExternalID)) { var key = search.UserExternalID.Trim(); query = query.Where(x => x.User.CustomKey == key || x.User.UserName == key); }
			return query;
		}

		/// <summary>
		/// Matches User.CustomKey only, not UserName, unlike the UserExternalID field of the search
		/// model, which accepts either.
		/// </summary>
		public static IQueryable<SalesOrder> FilterSalesOrdersByUserExternalID(this IQueryable<SalesOrder> query, string userExternalID)
		{
			if (Text.Blank(userExternalID)) return query;
			var key = userExternalID.Trim();
			return query.Where(x => x.User.CustomKey == key);
		}

		/// <summary>
		/// Case-insensitive substring match on the billing contact's first name; "ann" finds "Anna"
		/// and "Joanne".
		/// </summary>
		public static IQueryable<SalesOrder> FilterSalesOrdersByBillingFirstName(this IQueryable<SalesOrder> query, string name)
		{
			if (Text.Blank(name)) return query;
			var search = Text.Lower(name);
			return query.Where(x => x.BillingContact.FirstName.ToLower().Contains(search));
		}

		public static IQueryable<SalesOrder> FilterSalesOrdersByBillingLastName(this IQueryable<SalesOrder> query, string name)
		{
			if (Text.Blank(name)) return query;
			var search = Text.Lower(name);
			return query.Where(x => x.BillingContact.LastName.ToLower().Contains(search));
		}

		/// <summary>
		/// Delegates to the generic MasterID filter, so the order ID is compared with the item's
		/// MasterID and a null ID leaves the query as it is.
		/// </summary>
		public static IQueryable<SalesOrderItem> FilterSalesOrderItemsBySalesOrderID(this IQueryable<SalesOrderItem> query, int? id) => query.FilterSalesItemsByMasterID(id);

		/// <summary>
		/// Reaches the parent order through Master and needs the parent's CustomKey to match
		/// exactly after trimming.
		/// </summary>
		public static IQueryable<SalesOrderItem> FilterSalesOrderItemsBySalesOrderKey(this IQueryable<SalesOrderItem> query, string key)
		{
			if (Text.Blank(key)) return query;
			var value = key.Trim();
			return query.Where(x => x.Master.CustomKey == value);
		}

		/// <summary>
		/// Keeps order items that belong to the given shipment through their Shipments link rows;
		/// an item linked to several shipments matches if any one of them has this ID.
		/// </summary>
		public static IQueryable<SalesOrderItem> FilterSalesOrderItemsByShipmentID(this IQueryable<SalesOrderItem> query, int? id)
		{
			if (!id.HasValue) return query;
			var value = id.Value;
			return query.Where(x => x.Shipments.Any(s => s.ShipmentID == value));
		}

		/// <summary>
		/// Same as the shipment ID filter, but compares the linked shipment's CustomKey exactly
		/// after trimming.
		/// </summary>
		public static IQueryable<SalesOrderItem> FilterSalesOrderItemsByShipmentKey(this IQueryable<SalesOrderItem> query, string key)
		{
			if (Text.Blank(key)) return query;
			var value = key.Trim();
			return query.Where(x => x.Shipments.Any(s => s.Shipment.CustomKey == value));
		}

		/// <summary>
		/// Matches the owning order's user by CustomKey alone, as FilterSalesOrdersByUserExternalID
		/// does.
		/// </summary>
		public static IQueryable<SalesOrderItem> FilterSalesOrderItemsByUserExternalID(this IQueryable<SalesOrderItem> query, string userExternalID)
		{
			if (Text.Blank(userExternalID)) return query;
			var key = userExternalID.Trim();
			return query.Where(x => x.Master.User.CustomKey == key);
		}

		/// <summary>
		/// Invoice items follow the same MasterID path as order items.
		/// </summary>
		public static IQueryable<SalesInvoiceItem> FilterSalesInvoiceItemsBySalesInvoiceID(this IQueryable<SalesInvoiceItem> query, int? id) => query.FilterSalesItemsByMasterID(id);

		/// <summary>
		/// Exact, trimmed match on the parent invoice's CustomKey.
		/// </summary>
		public static IQueryable<SalesInvoiceItem> FilterSalesInvoiceItemsBySalesInvoiceKey(this IQueryable<SalesInvoiceItem> query, string key)
		{
			if (Text.Blank(key)) return query;
			var value = key.Trim();
			return query.Where(x => x.Master.CustomKey == value);
		}

		public static IQueryable<SalesInvoiceItem> FilterSalesInvoiceItemsByUserExternalID(this IQueryable<SalesInvoiceItem> query, string userExternalID)
		{
			if (Text.Blank(userExternalID)) return query;
			var key = userExternalID.Trim();
			return query.Where(x => x.Master.User.CustomKey == key);
		}

		/// <summary>
		/// Patient case items also reuse the generic MasterID filter.
		/// </summary>
		public static IQueryable<PatientCaseItem> FilterPatientCaseItemsByPatientCaseID(this IQueryable<PatientCaseItem> query, int? id) => query.FilterSalesItemsByMasterID(id);

		public static IQueryable<PatientCaseItem> FilterPatientCaseItemsByPatientCaseKey(this IQueryable<PatientCaseItem> query, string key)
		{
			if (Text.Blank(key)) return query;
			var value = key.Trim();
			return query.Where(x => x.Master.CustomKey == value);
		}

		/// <summary>
		/// User match goes through the parent case and uses CustomKey only.
		/// </summary>
		public static IQueryable<PatientCaseItem> FilterPatientCaseItemsByUserExternalID(this IQueryable<PatientCaseItem> query, string userExternalID)
		{
			if (Text.Blank(userExternalID)) return query;
			var key = userExternalID.Trim();
			return query.Where(x => x.Master.User.CustomKey == key);
		}

		/// <summary>
		/// The HasValue guard means only a real ID filters; the nullable id is compared to VendorID
		/// directly in the expression.
		/// </summary>
		public static IQueryable<PurchaseOrder> FilterPurchaseOrdersByVendorID(this IQueryable<PurchaseOrder> query, int? id)
		{
			if (!id.HasValue) return query;
			return query.Where(x => x.VendorID == id);
		}

		/// <summary>
		/// The guard !(id &gt; 0) is true for null, 0 and negative IDs, since a lifted comparison
		/// with null yields false; for example id = 0 returns the query unfiltered, while id = 3
		/// keeps carrier 3 only.
		/// </summary>
		public static IQueryable<PurchaseOrder> FilterPurchaseOrdersByShippingCarrierID(this IQueryable<PurchaseOrder> query, int? id)
		{
			if (!(id > 0)) return query; // the payables search model sends 0 for "any"
			return query.Where(x => x.ShipCarrierID == id);
		}

		/// <summary>
		/// Substring match, ignoring case, on the related carrier's name.
		/// </summary>
		public static IQueryable<PurchaseOrder> FilterPurchaseOrdersByShippingCarrierName(this IQueryable<PurchaseOrder> query, string name)
		{
			if (Text.Blank(name)) return query;
			var search = Text.Lower(name);
			return query.Where(x => x.ShipCarrier.Name.ToLower().Contains(search));
		}

		/// <summary>
		/// Uses the same !(id &gt; 0) guard as the carrier filter, so null, 0 and negative status
		/// IDs do not filter.
		/// </summary>
		public static IQueryable<PurchaseOrder> FilterPurchaseOrdersByPurchaseOrderStatusID(this IQueryable<PurchaseOrder> query, int? id)
		{
			if (!(id > 0)) return query; // the payables search model sends 0 for "any"
			return query.Where(x => x.StatusID == id);
		}

		public static IQueryable<PurchaseOrder> FilterPurchaseOrdersByPurchaseOrderStatusName(this IQueryable<PurchaseOrder> query, string name)
		{
			if (Text.Blank(name)) return query;
			var search = Text.Lower(name);
			return query.Where(x => x.Status.Name.ToLower().Contains(search));
		}
	}

	/// <summary>
	/// Filters for carts and cart items; the cart item methods reach cart fields through Master.
	/// </summary>
	public static class CartSearchExtensions
	{
		public static IQueryable<Cart> FilterBySessionID(this IQueryable<Cart> query, Guid? sessionID)
		{
			if (!sessionID.HasValue) return query;
			return query.Where(x => x.SessionID == sessionID);
		}

		/// <summary>
		/// With strict the trimmed name must equal Type.Name as written; otherwise both sides are
		/// lowered and a substring is enough, so "ship" matches a type named "Shipping".
		/// </summary>
		public static IQueryable<Cart> FilterByNullableTypeName(this IQueryable<Cart> query, string typeName, bool strict = false)
		{
			if (Text.Blank(typeName)) return query;
			var search = typeName.Trim();
			if (strict) return query.Where(x => x.Type.Name == search);
			search = search.ToLower();
			return query.Where(x => x.Type.Name.ToLower().Contains(search));
		}

		public static IQueryable<Cart> FilterCartsByUserID(this IQueryable<Cart> query, int? userID)
		{
			if (!userID.HasValue) return query;
			return query.Where(x => x.UserID == userID);
		}

		/// <summary>
		/// Cart items reuse the generic MasterID filter, so cartID is matched against MasterID.
		/// </summary>
		public static IQueryable<CartItem> FilterByCartID(this IQueryable<CartItem> query, int? cartID) => query.FilterSalesItemsByMasterID(cartID);

		public static IQueryable<CartItem> FilterByCartSessionID(this IQueryable<CartItem> query, Guid? sessionID)
		{
			if (!sessionID.HasValue) return query;
			return query.Where(x => x.Master.SessionID == sessionID);
		}

		/// <summary>
		/// Same strict or substring rule as FilterByNullableTypeName, applied to the parent cart's
		/// type.
		/// </summary>
		public static IQueryable<CartItem> FilterByCartTypeName(this IQueryable<CartItem> query, string typeName, bool strict = false)
		{
			if (Text.Blank(typeName)) return query;
			var search = typeName.Trim();
			if (strict) return query.Where(x => x.Master.Type.Name == search);
			search = search.ToLower();
			return query.Where(x => x.Master.Type.Name.ToLower().Contains(search));
		}

		/// <summary>
		/// Takes no argument and always filters, keeping only items whose quantity is above zero.
		/// </summary>
		public static IQueryable<CartItem> FilterCartItemsByHasQuantity(this IQueryable<CartItem> query) => query.Where(x => x.Quantity > 0);

		public static IQueryable<CartItem> FilterCartItemsByProductID(this IQueryable<CartItem> query, int? productID)
		{
			if (!productID.HasValue) return query;
			return query.Where(x => x.ProductID == productID);
		}

		/// <summary>Keeps the items whose active variations are exactly the given variant products.</summary>
		public static IQueryable<CartItem> FilterByProductVariantIDList(this IQueryable<CartItem> query, IEnumerable<int> variantIDs)
		{
			// Duplicates are removed before counting, and a null list is treated as empty. For
			// example {5, 5, 7} gives ids {5, 7} and count 2: an item whose active variations are
			// products 5 and 7 is kept, one with 5, 7 and 9 is dropped because it has three. An
			// empty list keeps only items with no active variations.
			var ids = (variantIDs ?? Enumerable.Empty<int>()).Distinct().ToList();
			var count = ids.Count;
			// Inactive variations are ignored in both parts of the test, so an inactive variation
			// for another product does not stop an item from matching.
			return query.Where(x => x.Variations.Count(v => v.Active) == count && x.Variations.Where(v => v.Active).All(v => ids.Contains(v.ProductID)));
		}
	}

	/// <summary>
	/// Filters, ordering and mapping for categories and for the ProductCategory link table.
	/// </summary>
	public static class CategorySearchExtensions
	{
		/// <summary>
		/// Orders by SortOrder first, with Name breaking ties between categories that share a
		/// SortOrder.
		/// </summary>
		public static IQueryable<Category> OrderCategoriesByDefault(this IQueryable<Category> query) => query.OrderBy(x => x.SortOrder).ThenBy(x => x.Name);

		public static IQueryable<Category> FilterCategoriesByIsVisible(this IQueryable<Category> query) => query.Where(x => x.IsVisible);

		public static IQueryable<Category> FilterByIncludeInMenu(this IQueryable<Category> query, bool? includeInMenu)
		{
			if (!includeInMenu.HasValue) return query;
			var value = includeInMenu.Value;
			return query.Where(x => x.IncludeInMenu == value);
		}

		public static IQueryable<Category> FilterCategoriesByParentID(this IQueryable<Category> query, int? parentID)
		{
			if (!parentID.HasValue) return query;
			return query.Where(x => x.ParentID == parentID);
		}

		/// <summary>Unless parents are disregarded, keeps the children of the given parent, or the top level when there is none.</summary>
		public static IQueryable<Category> FilterDisregardingParents(this IQueryable<Category> query, bool? disregardParents, int? parentID)
		{
			// Only an explicit true skips the filter; null and false both fall through to the
			// parent test.
			if (disregardParents == true) return query;
			// With no parentID the query keeps categories whose ParentID is null, that is, the top
			// level, rather than leaving the query unfiltered as FilterCategoriesByParentID does.
			return parentID.HasValue ? query.Where(x => x.ParentID == parentID) : query.Where(x => x.ParentID == null);
		}

		public static IQueryable<Category> FilterCategoriesBySEOURL(this IQueryable<Category> query, string seoUrl)
		{
			if (Text.Blank(seoUrl)) return query;
			var value = seoUrl.Trim();
			return query.Where(x => x.SeoUrl == value);
		}

		public static IQueryable<Category> FilterCategoriesByParentSEOURL(this IQueryable<Category> query, string seoUrl)
		{
			if (Text.Blank(seoUrl)) return query;
			var value = seoUrl.Trim();
			// Follows the Parent navigation, so a category with no parent never matches a given
			// parent SEO URL.
			return query.Where(x => x.Parent.SeoUrl == value);
		}

		public static IQueryable<Category> FilterCategoriesByProductID(this IQueryable<Category> query, int? productID)
		{
			if (!productID.HasValue) return query;
			var id = productID.Value;
			// Only active ProductCategory links count; a category whose link to the product is
			// inactive is left out.
			return query.Where(x => x.ProductCategories.Any(pc => pc.Active && pc.ProductID == id));
		}

		public static IQueryable<Category> FilterCategoriesByHasAnyActiveAttribute(this IQueryable<Category> query, List<string> keys)
		{
			if (keys == null || keys.Count == 0) return query;
			// An attribute row matches when it is active and its attribute's CustomKey or Name is
			// in the list, so callers may pass either form. A null or empty list leaves the query
			// unchanged.
			return query.Where(x => x.Attributes.Any(a => a.Active && (keys.Contains(a.AttributeValue.Attribute.CustomKey) || keys.Contains(a.AttributeValue.Attribute.Name))));
		}

		public static IQueryable<Category> FilterByAttributeID(this IQueryable<Category> query, int? attributeID, string value)
		{
			if (!attributeID.HasValue) return query;
			var id = attributeID.Value;
			// A blank value means "has this attribute at all": any active attribute row with the
			// ID matches, whatever its value.
			if (Text.Blank(value)) return query.Where(x => x.Attributes.Any(a => a.Active && a.AttributeValue.AttributeID == id));
			var text = value.Trim();
			return query.Where(x => x.Attributes.Any(a => a.Active && a.AttributeValue.AttributeID == id && a.AttributeValue.Value == text));
		}

		public static IQueryable<Category> FilterByChildAttributeID(this IQueryable<Category> query, int? attributeID, string value)
		{
			if (!attributeID.HasValue) return query;
			var id = attributeID.Value;
			// Blank turns into null, so the check text == null inside the expression lets any
			// value pass; only active children with an active matching attribute count.
			var text = Text.Blank(value) ? null : value.Trim();
			return query.Where(x => x.Children.Any(c => c.Active && c.Attributes.Any(a => a.Active && a.AttributeValue.AttributeID == id && (text == null || a.AttributeValue.Value == text))));
		}

		/// <summary>Runs the query and maps the categories, as a listing or in their lite form.</summary>
		public static IEnumerable<ICategoryModel> CategorySelectDefault(this IQueryable<Category> query, bool asListing) => query.ToList().Select(asListing ? (Func<Category, ICategoryModel>)BaseModelMapper.MapCategoryModelFromEntityList : BaseModelMapper.MapCategoryModelFromEntityLite);

		/// <summary>Runs the query and maps the categories in full, with their attributes, images and documents.</summary>
		public static IEnumerable<ICategoryModel> CategorySelectForConnect(this IQueryable<Category> query) => query.ToList().Select(BaseModelMapper.MapCategoryModelFromEntityFull);

		/// <summary>
		/// Exact product filter on the category link rows; null leaves them all.
		/// </summary>
		public static IQueryable<ProductCategory> FilterProductCategoriesByProductID(this IQueryable<ProductCategory> query, int? productID)
		{
			if (!productID.HasValue) return query;
			var id = productID.Value;
			return query.Where(x => x.ProductID == id);
		}

		public static IQueryable<ProductCategory> FilterProductCategoriesByCategoryID(this IQueryable<ProductCategory> query, int? categoryID)
		{
			if (!categoryID.HasValue) return query;
			var id = categoryID.Value;
			return query.Where(x => x.CategoryID == id);
		}

		/// <summary>
		/// Both name and value are needed: if either is blank the query comes back unfiltered, not
		/// filtered by the other one. The attribute is matched by Name only, not CustomKey.
		/// </summary>
		public static IQueryable<ProductCategory> FilterProductCategoriesByAttributeValue(this IQueryable<ProductCategory> query, string name, string value)
		{
			if (Text.Blank(name) || Text.Blank(value)) return query;
			var attribute = name.Trim();
			var text = value.Trim();
			return query.Where(x => x.Attributes.Any(a => a.Active && a.AttributeValue.Attribute.Name == attribute && a.AttributeValue.Value == text));
		}

		/// <summary>Keeps the rows whose JSON attributes hold "name":"value".</summary>
		public static IQueryable<ProductCategory> FilterProductCategoriesByJsonAttributeValue(this IQueryable<ProductCategory> query, string name, string value)
		{
			if (Text.Blank(name) || Text.Blank(value)) return query;
			// For name "Color" and value "Red" the pattern is "Color":"Red", quotes included, with
			// no spaces around the colon, so stored JSON that puts a space after the colon does
			// not match. The comparison is a plain substring test on the JsonAttributes text.
			var pair = "\"" + name.Trim() + "\":\"" + value.Trim() + "\"";
			return query.Where(x => x.JsonAttributes.Contains(pair));
		}
	}

	/// <summary>
	/// Filters for accounts, account terms, price points, users, subscriptions and notes.
	/// </summary>
	public static class AccountSearchExtensions
	{
		public static IQueryable<Account> FilterAccountsByNameOrCustomKey(this IQueryable<Account> query, string nameOrKey, bool strict = false)
		{
			if (Text.Blank(nameOrKey)) return query;
			var search = nameOrKey.Trim();
			// Strict needs an exact match on either Name or CustomKey; otherwise both sides are
			// lowered and a substring of either field is enough.
			if (strict) return query.Where(x => x.Name == search || x.CustomKey == search);
			search = search.ToLower();
			return query.Where(x => x.Name.ToLower().Contains(search) || x.CustomKey.ToLower().Contains(search));
		}

		public static IQueryable<Account> FilterByAttributeID(this IQueryable<Account> query, string name, string value)
		{
			if (Text.Blank(name)) return query;
			var attribute = name.Trim();
			// As in the child attribute filter, a blank value becomes null so that the attribute
			// name alone decides the match.
			var text = Text.Blank(value) ? null : value.Trim();
			return query.Where(x => x.Attributes.Any(a => a.Active && a.AttributeValue.Attribute.Name == attribute && (text == null || a.AttributeValue.Value == text)));
		}

		/// <summary>
		/// Compares the AccountKey column stored on the term row, not a related account.
		/// </summary>
		public static IQueryable<AccountTerm> FilterAccountTermsByAccountKey(this IQueryable<AccountTerm> query, string accountKey)
		{
			if (Text.Blank(accountKey)) return query;
			var key = accountKey.Trim();
			return query.Where(x => x.AccountKey == key);
		}

		public static IQueryable<AccountPricePoint> FilterByAccountID(this IQueryable<AccountPricePoint> query, int? accountID)
		{
			if (!accountID.HasValue) return query;
			var id = accountID.Value;
			return query.Where(x => x.AccountID == id);
		}

		public static IQueryable<AccountPricePoint> FilterByAccountCustomKey(this IQueryable<AccountPricePoint> query, string accountKey)
		{
			if (Text.Blank(accountKey)) return query;
			var key = accountKey.Trim();
			return query.Where(x => x.Account.CustomKey == key);
		}

		/// <summary>
		/// Substring match, ignoring case, on the linked account's name.
		/// </summary>
		public static IQueryable<AccountPricePoint> FilterByAccountName(this IQueryable<AccountPricePoint> query, string name)
		{
			if (Text.Blank(name)) return query;
			var search = Text.Lower(name);
			return query.Where(x => x.Account.Name.ToLower().Contains(search));
		}

		public static IQueryable<AccountPricePoint> FilterByPricePointID(this IQueryable<AccountPricePoint> query, int? pricePointID)
		{
			if (!pricePointID.HasValue) return query;
			var id = pricePointID.Value;
			return query.Where(x => x.PricePointID == id);
		}

		public static IQueryable<AccountPricePoint> FilterByPricePointCustomKey(this IQueryable<AccountPricePoint> query, string pricePointKey)
		{
			if (Text.Blank(pricePointKey)) return query;
			var key = pricePointKey.Trim();
			return query.Where(x => x.PricePoint.CustomKey == key);
		}

		/// <summary>
		/// Substring match, ignoring case, on the linked price point's name.
		/// </summary>
		public static IQueryable<AccountPricePoint> FilterByPricePointName(this IQueryable<AccountPricePoint> query, string name)
		{
			if (Text.Blank(name)) return query;
			var search = Text.Lower(name);
			return query.Where(x => x.PricePoint.Name.ToLower().Contains(search));
		}

		public static IQueryable<User> FilterUsersByAccountID(this IQueryable<User> query, int? accountID)
		{
			if (!accountID.HasValue) return query;
			return query.Where(x => x.AccountID == accountID);
		}

		public static IQueryable<User> FilterByUserNameOrCustomKey(this IQueryable<User> query, string userName)
		{
			if (Text.Blank(userName)) return query;
			var search = Text.Lower(userName);
			// Whole-value equality after lowering, not substring: "JDoe " becomes "jdoe" and
			// matches a UserName "JDOE" but not "jdoe2".
			return query.Where(x => x.UserName.ToLower() == search || x.CustomKey.ToLower() == search);
		}

		public static IQueryable<User> FilterUsersByContactName(this IQueryable<User> query, string name)
		{
			if (Text.Blank(name)) return query;
			var search = Text.Lower(name);
			// A substring hit in FullName, FirstName or LastName is enough, so "smi" finds a user
			// whose last name is "Smith".
			return query.Where(x => x.Contact.FullName.ToLower().Contains(search) || x.Contact.FirstName.ToLower().Contains(search) || x.Contact.LastName.ToLower().Contains(search));
		}

		public static IQueryable<User> FilterUsersByContactEmail(this IQueryable<User> query, string email)
		{
			if (Text.Blank(email)) return query;
			var search = Text.Lower(email);
			return query.Where(x => x.Contact.Email1.ToLower().Contains(search));
		}

		/// <summary>
		/// Only true filters; administrators are super admins or users whose type is flagged as
		/// administrator. Null and false return everyone.
		/// </summary>
		public static IQueryable<User> FilterUsersByAdministrators(this IQueryable<User> query, bool? administratorsOnly) => administratorsOnly == true ? query.Where(x => x.IsSuperAdmin || x.Type.IsAdministrator) : query;

		/// <summary>
		/// Only true filters, keeping users whose type is flagged as customer.
		/// </summary>
		public static IQueryable<User> FilterUsersByCustomers(this IQueryable<User> query, bool? customersOnly) => customersOnly == true ? query.Where(x => x.Type.IsCustomer) : query;

		public static IQueryable<Subscription> FilterSubscriptionsByAccountID(this IQueryable<Subscription> query, int? accountID)
		{
			if (!accountID.HasValue) return query;
			return query.Where(x => x.AccountID == accountID);
		}

		public static IQueryable<Subscription> FilterSubscriptionsByAccountKey(this IQueryable<Subscription> query, string accountKey)
		{
			if (Text.Blank(accountKey)) return query;
			var key = accountKey.Trim();
			// Matches either the AccountKey stored on the subscription or the CustomKey of its
			// linked account, so the key is found from either side.
			return query.Where(x => x.AccountKey == key || x.Account.CustomKey == key);
		}

		public static IQueryable<Subscription> FilterSubscriptionsByUserID(this IQueryable<Subscription> query, int? userID)
		{
			if (!userID.HasValue) return query;
			return query.Where(x => x.UserID == userID);
		}

		public static IQueryable<Subscription> FilterSubscriptionsByUserKey(this IQueryable<Subscription> query, string userKey)
		{
			if (Text.Blank(userKey)) return query;
			var key = userKey.Trim();
			// Same either-side match for users: the UserKey column or the linked user's CustomKey.
			return query.Where(x => x.UserKey == key || x.User.CustomKey == key);
		}

		/// <summary>
		/// The note filters each test one foreign key and skip when it is null; chained together
		/// they combine with AND, so a note must match every ID given.
		/// </summary>
		public static IQueryable<Note> FilterNotesByAccountID(this IQueryable<Note> query, int? id) => id.HasValue ? query.Where(x => x.AccountID == id) : query;

		public static IQueryable<Note> FilterNotesByUserID(this IQueryable<Note> query, int? id) => id.HasValue ? query.Where(x => x.UserID == id) : query;

		public static IQueryable<Note> FilterNotesByCartID(this IQueryable<Note> query, int? id) => id.HasValue ? query.Where(x => x.CartID == id) : query;

		public static IQueryable<Note> FilterNotesByInvoiceID(this IQueryable<Note> query, int? id) => id.HasValue ? query.Where(x => x.SalesInvoiceID == id) : query;

		public static IQueryable<Note> FilterNotesByQuoteID(this IQueryable<Note> query, int? id) => id.HasValue ? query.Where(x => x.SalesQuoteID == id) : query;

		public static IQueryable<Note> FilterNotesBySalesOrderID(this IQueryable<Note> query, int? id) => id.HasValue ? query.Where(x => x.SalesOrderID == id) : query;

		public static IQueryable<Note> FilterNotesByPurchaseOrderID(this IQueryable<Note> query, int? id) => id.HasValue ? query.Where(x => x.PurchaseOrderID == id) : query;
	}

	/// <summary>
	/// Code filters for countries, regions and districts share one rule: strict means exact
	/// equality after trimming, and the default means a substring match ignoring case, so "us" also
	/// matches "AUS".
	/// </summary>
	public static class GeographySearchExtensions
	{
		public static IQueryable<Country> FilterCountriesByCode(this IQueryable<Country> query, string code, bool strict = false)
		{
			if (Text.Blank(code)) return query;
			var search = code.Trim();
			if (strict) return query.Where(x => x.Code == search);
			search = search.ToLower();
			return query.Where(x => x.Code.ToLower().Contains(search));
		}

		public static IQueryable<Region> FilterRegionsByCode(this IQueryable<Region> query, string code, bool strict = false)
		{
			if (Text.Blank(code)) return query;
			var search = code.Trim();
			if (strict) return query.Where(x => x.Code == search);
			search = search.ToLower();
			return query.Where(x => x.Code.ToLower().Contains(search));
		}

		/// <summary>
		/// Narrows regions to one country; the district filter below does the same for one region.
		/// </summary>
		public static IQueryable<Region> FilterRegionsByCountryID(this IQueryable<Region> query, int? countryID)
		{
			if (!countryID.HasValue) return query;
			var id = countryID.Value;
			return query.Where(x => x.CountryID == id);
		}

		public static IQueryable<District> FilterDistrictsByCode(this IQueryable<District> query, string code, bool strict = false)
		{
			if (Text.Blank(code)) return query;
			var search = code.Trim();
			if (strict) return query.Where(x => x.Code == search);
			search = search.ToLower();
			return query.Where(x => x.Code.ToLower().Contains(search));
		}

		public static IQueryable<District> FilterDistrictsByRegionID(this IQueryable<District> query, int? regionID)
		{
			if (!regionID.HasValue) return query;
			var id = regionID.Value;
			return query.Where(x => x.RegionID == id);
		}

		/// <summary>
		/// Compares the integer ZipCode1 column; a null zipCode returns the query unchanged.
		/// </summary>
		public static IQueryable<ZipCode> FilterZipCodesByZipCode(this IQueryable<ZipCode> query, int? zipCode)
		{
			if (!zipCode.HasValue) return query;
			var value = zipCode.Value;
			return query.Where(x => x.ZipCode1 == value);
		}
	}

	/// <summary>
	/// Filters for queued emails, email templates, settings and general attributes.
	/// </summary>
	public static class MessagingSearchExtensions
	{
		/// <summary>
		/// A bool? tri-state: null ignores the flag, true or false keeps only rows with that value.
		/// </summary>
		public static IQueryable<EmailQueue> FilterEmailQueuesByHasError(this IQueryable<EmailQueue> query, bool? hasError)
		{
			if (!hasError.HasValue) return query;
			var value = hasError.Value;
			return query.Where(x => x.HasError == value);
		}

		public static IQueryable<EmailQueue> FilterEmailQueuesByIsHtml(this IQueryable<EmailQueue> query, bool? isHtml)
		{
			if (!isHtml.HasValue) return query;
			var value = isHtml.Value;
			return query.Where(x => x.IsHtml == value);
		}

		public static IQueryable<EmailQueue> FilterEmailQueuesByTemplateID(this IQueryable<EmailQueue> query, int? templateID)
		{
			if (!templateID.HasValue) return query;
			return query.Where(x => x.EmailTemplateID == templateID);
		}

		public static IQueryable<EmailQueue> FilterEmailQueuesByAddressFrom(this IQueryable<EmailQueue> query, string address)
		{
			if (Text.Blank(address)) return query;
			var search = Text.Lower(address);
			return query.Where(x => x.AddressFrom.ToLower().Contains(search));
		}

		public static IQueryable<EmailQueue> FilterEmailQueuesByAddressesToAndCCAndBCC(this IQueryable<EmailQueue> query, string address)
		{
			if (Text.Blank(address)) return query;
			var search = Text.Lower(address);
			// A hit in the To, Cc or Bcc list is enough; each column is lowered and searched for
			// the address as a substring.
			return query.Where(x => x.AddressesTo.ToLower().Contains(search) || x.AddressesCc.ToLower().Contains(search) || x.AddressesBcc.ToLower().Contains(search));
		}

		public static IQueryable<EmailQueue> FilterEmailQueuesBySubject(this IQueryable<EmailQueue> query, string subject)
		{
			if (Text.Blank(subject)) return query;
			var search = Text.Lower(subject);
			return query.Where(x => x.Subject.ToLower().Contains(search));
		}

		public static IQueryable<EmailQueue> FilterEmailQueuesByBody(this IQueryable<EmailQueue> query, string body)
		{
			if (Text.Blank(body)) return query;
			var search = Text.Lower(body);
			return query.Where(x => x.Body.ToLower().Contains(search));
		}

		public static IQueryable<EmailTemplate> FilterEmailTemplatesBySubject(this IQueryable<EmailTemplate> query, string subject)
		{
			if (Text.Blank(subject)) return query;
			var search = Text.Lower(subject);
			return query.Where(x => x.Subject.ToLower().Contains(search));
		}

		public static IQueryable<EmailTemplate> FilterEmailTemplatesByBody(this IQueryable<EmailTemplate> query, string body)
		{
			if (Text.Blank(body)) return query;
			var search = Text.Lower(body);
			return query.Where(x => x.Body.ToLower().Contains(search));
		}

		/// <summary>
		/// Substring match, ignoring case, on the setting's stored value.
		/// </summary>
		public static IQueryable<Setting> FilterSettingsByValue(this IQueryable<Setting> query, string value)
		{
			if (Text.Blank(value)) return query;
			var search = Text.Lower(value);
			return query.Where(x => x.Value.ToLower().Contains(search));
		}

		/// <summary>Keeps the attributes of the named type, and with includeGeneral also those of the type "General".</summary>
		public static IQueryable<GeneralAttribute> FilterAttributesByAttributeTypeName(this IQueryable<GeneralAttribute> query, string typeName, bool? includeGeneral)
		{
			if (Text.Blank(typeName)) return query;
			var name = typeName.Trim();
			// With includeGeneral true, for example typeName "Product" keeps rows typed "Product"
			// or "General"; null or false keeps "Product" only. Both names compare by equality.
			return includeGeneral == true
				? query.Where(x => x.Type.Name == name || x.Type.Name == "General")
				: query.Where(x => x.Type.Name == name);
		}
	}

	/// <summary>
	/// Filters for products, inventory, bin sections, price rounding, packages, ship options and
	/// shipments.
	/// </summary>
	public static class ProductSearchExtensions
	{
		public static IQueryable<Product> FilterProductsBySEOURL(this IQueryable<Product> query, string seoUrl, bool strict = false)
		{
			if (Text.Blank(seoUrl)) return query;
			var search = seoUrl.Trim();
			if (strict) return query.Where(x => x.SeoUrl == search);
			search = search.ToLower();
			return query.Where(x => x.SeoUrl.ToLower().Contains(search));
		}

		public static IQueryable<Product> FilterByVariantIDs(this IQueryable<Product> query, IEnumerable<int> variantIDs)
		{
			// Only null skips the filter; an empty list is still applied and keeps no products,
			// since no ID is in it.
			if (variantIDs == null) return query;
			var ids = variantIDs.ToList();
			return query.Where(x => ids.Contains(x.ID));
		}

		public static IQueryable<Inventory> FilterInventoriesByProductID(this IQueryable<Inventory> query, int? productID)
		{
			if (!productID.HasValue) return query;
			var id = productID.Value;
			return query.Where(x => x.ProductID == id);
		}

		public static IQueryable<InventoryLocationSection> FilterByInventoryLocationID(this IQueryable<InventoryLocationSection> query, int? locationID)
		{
			if (!locationID.HasValue) return query;
			var id = locationID.Value;
			return query.Where(x => x.InventoryLocationID == id);
		}

		/// <summary>
		/// Strict compares the location name exactly; otherwise a substring match ignoring case is
		/// used.
		/// </summary>
		public static IQueryable<InventoryLocationSection> FilterByInventoryLocationName(this IQueryable<InventoryLocationSection> query, string name, bool strict = false)
		{
			if (Text.Blank(name)) return query;
			var search = name.Trim();
			if (strict) return query.Where(x => x.InventoryLocation.Name == search);
			search = search.ToLower();
			return query.Where(x => x.InventoryLocation.Name.ToLower().Contains(search));
		}

		public static IQueryable<ProductInventoryLocationSection> FilterByInventoryLocationSectionID(this IQueryable<ProductInventoryLocationSection> query, int? sectionID)
		{
			if (!sectionID.HasValue) return query;
			var id = sectionID.Value;
			return query.Where(x => x.InventoryLocationSectionID == id);
		}

		public static IQueryable<ProductInventoryLocationSection> FilterByInventoryLocationSectionKey(this IQueryable<ProductInventoryLocationSection> query, string key)
		{
			if (Text.Blank(key)) return query;
			var value = key.Trim();
			return query.Where(x => x.InventoryLocationSection.CustomKey == value);
		}

		public static IQueryable<ProductInventoryLocationSection> FilterByInventoryLocationSectionName(this IQueryable<ProductInventoryLocationSection> query, string name)
		{
			if (Text.Blank(name)) return query;
			var search = Text.Lower(name);
			return query.Where(x => x.InventoryLocationSection.Name.ToLower().Contains(search));
		}

		public static IQueryable<ProductInventoryLocationSection> FilterByProductID(this IQueryable<ProductInventoryLocationSection> query, int? productID)
		{
			if (!productID.HasValue) return query;
			var id = productID.Value;
			return query.Where(x => x.ProductID == id);
		}

		public static IQueryable<ProductInventoryLocationSection> FilterByProductKey(this IQueryable<ProductInventoryLocationSection> query, string key)
		{
			if (Text.Blank(key)) return query;
			var value = key.Trim();
			return query.Where(x => x.Product.CustomKey == value);
		}

		public static IQueryable<ProductInventoryLocationSection> FilterByProductName(this IQueryable<ProductInventoryLocationSection> query, string name)
		{
			if (Text.Blank(name)) return query;
			var search = Text.Lower(name);
			return query.Where(x => x.Product.Name.ToLower().Contains(search));
		}

		public static IQueryable<ProductInventoryLocationSection> FilterByHasQuantityBroken(this IQueryable<ProductInventoryLocationSection> query, bool? hasBroken)
		{
			if (!hasBroken.HasValue) return query;
			// True keeps rows with QuantityBroken above zero; false keeps the rest, that is, rows
			// whose QuantityBroken is not above zero.
			return hasBroken.Value ? query.Where(x => x.QuantityBroken > 0) : query.Where(x => !(x.QuantityBroken > 0));
		}

		/// <summary>
		/// Filters PriceRounding rows by their own ProductKey column, exactly after trimming.
		/// </summary>
		public static IQueryable<PriceRounding> FilterPricePointsByProductKey(this IQueryable<PriceRounding> query, string key)
		{
			if (Text.Blank(key)) return query;
			var value = key.Trim();
			return query.Where(x => x.ProductKey == value);
		}

		public static IQueryable<PriceRounding> FilterByPricePointKey(this IQueryable<PriceRounding> query, string key)
		{
			if (Text.Blank(key)) return query;
			var value = key.Trim();
			return query.Where(x => x.PricePointKey == value);
		}

		public static IQueryable<PriceRounding> FilterByCurrencyKey(this IQueryable<PriceRounding> query, string key)
		{
			if (Text.Blank(key)) return query;
			var value = key.Trim();
			return query.Where(x => x.CurrencyKey == value);
		}

		public static IQueryable<PriceRounding> FilterByUnitOfMeasure(this IQueryable<PriceRounding> query, string unit)
		{
			if (Text.Blank(unit)) return query;
			var value = unit.Trim();
			return query.Where(x => x.UnitOfMeasure == value);
		}

		/// <summary>
		/// Tri-state flag: null ignores IsCustom, true or false keeps packages with that value.
		/// </summary>
		public static IQueryable<Package> FilterShippingPackagesByIsCustom(this IQueryable<Package> query, bool? isCustom)
		{
			if (!isCustom.HasValue) return query;
			var value = isCustom.Value;
			return query.Where(x => x.IsCustom == value);
		}

		public static IQueryable<ShipOption> FilterShipOptionsByShipCarrierMethodID(this IQueryable<ShipOption> query, int? methodID)
		{
			if (!methodID.HasValue) return query;
			var id = methodID.Value;
			return query.Where(x => x.ShipCarrierMethodID == id);
		}

		/// <summary>
		/// Exact match after trimming; no case folding is done for tracking numbers.
		/// </summary>
		public static IQueryable<Shipment> FilterByTrackingNumber(this IQueryable<Shipment> query, string trackingNumber)
		{
			if (Text.Blank(trackingNumber)) return query;
			var value = trackingNumber.Trim();
			return query.Where(x => x.TrackingNumber == value);
		}
	}

	/// <summary>
	/// Filters for vendors, vendor products, manufacturers and manufacturer products.
	/// </summary>
	public static class VendorSearchExtensions
	{
		/// <summary>
		/// Same strict or substring rule as the other strict filters, applied to the vendor's
		/// account number.
		/// </summary>
		public static IQueryable<Vendor> FilterVendorsByAccountNumber(this IQueryable<Vendor> query, string accountNumber, bool strict = false)
		{
			if (Text.Blank(accountNumber)) return query;
			var search = accountNumber.Trim();
			if (strict) return query.Where(x => x.AccountNumber == search);
			search = search.ToLower();
			return query.Where(x => x.AccountNumber.ToLower().Contains(search));
		}

		public static IQueryable<Vendor> FilterVendorsByNotes(this IQueryable<Vendor> query, string notes)
		{
			if (Text.Blank(notes)) return query;
			var search = Text.Lower(notes);
			return query.Where(x => x.Notes1.ToLower().Contains(search));
		}

		public static IQueryable<Vendor> FilterVendorsByCompanyID(this IQueryable<Vendor> query, int? id) => id.HasValue ? query.Where(x => x.CompanyID == id) : query;

		public static IQueryable<Vendor> FilterVendorsByContactID(this IQueryable<Vendor> query, int? id) => id.HasValue ? query.Where(x => x.ContactID == id) : query;

		public static IQueryable<Vendor> FilterVendorsByAddressID(this IQueryable<Vendor> query, int? id) => id.HasValue ? query.Where(x => x.AddressID == id) : query;

		public static IQueryable<Vendor> FilterVendorsByTermID(this IQueryable<Vendor> query, int? id) => id.HasValue ? query.Where(x => x.TermID == id) : query;

		public static IQueryable<Vendor> FilterVendorsByContactMethodID(this IQueryable<Vendor> query, int? id) => id.HasValue ? query.Where(x => x.ContactMethodID == id) : query;

		public static IQueryable<Vendor> FilterVendorsByVendorsShipViaID(this IQueryable<Vendor> query, int? id) => id.HasValue ? query.Where(x => x.ShipViaID == id) : query;

		public static IQueryable<VendorProduct> FilterVendorProductsByActiveVendors(this IQueryable<VendorProduct> query) => query.Where(x => x.Vendor.Active);

		public static IQueryable<VendorProduct> FilterVendorProductsByActiveProducts(this IQueryable<VendorProduct> query) => query.Where(x => x.Product.Active);

		public static IQueryable<VendorProduct> FilterVendorProductsByVendorID(this IQueryable<VendorProduct> query, int? id) => id.HasValue ? query.Where(x => x.VendorID == id) : query;

		public static IQueryable<VendorProduct> FilterVendorProductsByProductID(this IQueryable<VendorProduct> query, int? id) => id.HasValue ? query.Where(x => x.ProductID == id) : query;

		public static IQueryable<VendorProduct> FilterVendorProductsByProductKey(this IQueryable<VendorProduct> query, string key)
		{
			if (Text.Blank(key)) return query;
			var value = key.Trim();
			return query.Where(x => x.Product.CustomKey == value);
		}

		public static IQueryable<VendorProduct> FilterVendorProductsByProductName(this IQueryable<VendorProduct> query, string name)
		{
			if (Text.Blank(name)) return query;
			var search = Text.Lower(name);
			return query.Where(x => x.Product.Name.ToLower().Contains(search));
		}

		/// <summary>
		/// The minimum bound is inclusive; combined with the maximum filter below it keeps counts
		/// within the closed range, so 5 and 10 keep counts 5 through 10.
		/// </summary>
		public static IQueryable<VendorProduct> FilterVendorProductsByMinInventoryCount(this IQueryable<VendorProduct> query, int? count) => count.HasValue ? query.Where(x => x.InventoryCount >= count) : query;

		public static IQueryable<VendorProduct> FilterVendorProductsByMaxInventoryCount(this IQueryable<VendorProduct> query, int? count) => count.HasValue ? query.Where(x => x.InventoryCount <= count) : query;

		public static IQueryable<Manufacturer> FilterManufacturersByAddressID(this IQueryable<Manufacturer> query, int? id) => id.HasValue ? query.Where(x => x.AddressID == id) : query;

		/// <summary>
		/// Takes no argument and always filters, keeping links whose manufacturer is active.
		/// </summary>
		public static IQueryable<ManufacturerProduct> FilterManufacturerProductsByActiveManufacturers(this IQueryable<ManufacturerProduct> query) => query.Where(x => x.Manufacturer.Active);

		public static IQueryable<ManufacturerProduct> FilterManufacturerProductsByActiveProducts(this IQueryable<ManufacturerProduct> query) => query.Where(x => x.Product.Active);

		public static IQueryable<ManufacturerProduct> FilterManufacturerProductsByManufacturerID(this IQueryable<ManufacturerProduct> query, int? id) => id.HasValue ? query.Where(x => x.ManufacturerID == id) : query;

		public static IQueryable<ManufacturerProduct> FilterManufacturerProductsByProductID(this IQueryable<ManufacturerProduct> query, int? id) => id.HasValue ? query.Where(x => x.ProductID == id) : query;

		public static IQueryable<ManufacturerProduct> FilterManufacturerProductsByProductKey(this IQueryable<ManufacturerProduct> query, string key)
		{
			if (Text.Blank(key)) return query;
			var value = key.Trim();
			return query.Where(x => x.Product.CustomKey == value);
		}

		public static IQueryable<ManufacturerProduct> FilterManufacturerProductsByProductName(this IQueryable<ManufacturerProduct> query, string name)
		{
			if (Text.Blank(name)) return query;
			var search = Text.Lower(name);
			return query.Where(x => x.Product.Name.ToLower().Contains(search));
		}
	}

	/// <summary>
	/// GetPrimaryImageFileName is a plain Func over an in-memory collection, not an expression, so
	/// its null-conditional steps run in memory. A null collection gives null. Sorting on IsPrimary
	/// descending puts primary images first, and FirstOrDefault skips null names: from [inactive
	/// primary A, active plain B, active primary C with no Library], A is filtered out, C comes
	/// first but yields null, so B's file name is returned.
	/// </summary>
	public static class ProductSQLExtensions
	{
		/// <summary>The file name of the full image of the first active primary image, else of the first active image.</summary>
		public static readonly Func<ICollection<ProductImage>, string> GetPrimaryImageFileName = images => images?
			.Where(i => i.Active)
			.OrderByDescending(i => i.IsPrimary)
			.Select(i => i.Library?.Image?.FullFile?.FileName)
			.FirstOrDefault(name => name != null);
	}
}
