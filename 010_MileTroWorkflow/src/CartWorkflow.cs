/*
 * Manages shopping carts held in an Entity Framework context: it finds carts by session GUID, ID
 * or user, and creates a pending cart when none exists. It maps a cart to a model with prices for
 * a given price-point key, then adds tax, handling and shipping totals. It also attaches and
 * removes cart attributes, sets a cart fee, and gets shipping rates for the cart's packages.
 * Before checkout it runs per-product purchase rules, which can deactivate or resize cart items,
 * and optional per-category minimums, collecting "SUCCESS!", "WARNING!" and "ERROR!" messages.
 * Configuration values decide the global handling charge and whether category minimums are
 * checked.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.Enumerations;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Factories;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Providers.Shipments;
using MileTro.Interfaces.Workflow;
using MileTro.Integration.Shipping;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;
using DM = MileTro.DataModel;
using IDM = MileTro.Interfaces.DataModel;

#endregion

namespace MileTro.Workflow
{
    /// <summary>
    /// Supplies the cart-specific DbSets, mappers and property assignment to the shared
    /// sales-collection base workflow. It adds cart lookup, pricing, attribute, fee, shipping-rate
    /// and checkout-validation operations on top.
    /// </summary>
    public class CartWorkflow
		: WorkflowForSalesCollectionBases<ICartModel, ICartSearchModel, IDM.ICart, DM.Cart, DM.CartStatus, DM.CartType, IDM.ICartItem, DM.CartItem, DM.CartItemStatus, DM.AppliedCartDiscount, DM.CartAttribute>
            , ICartWorkflow
    {
        /// <summary>
        /// Resolves every collaborator from the registry container, and leaves the entity context
        /// to the base class's parameterless constructor.
        /// </summary>
        public CartWorkflow()
        {
            AssociateNotesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateNotesWorkflow<ICartModel, IDM.ICart>>();
            CartItemWorkflow = RegistryLoader.ContainerInstance.GetInstance<ICartItemWorkflow>();
            GeneralAttributeWorkflow = RegistryLoader.ContainerInstance.GetInstance<IGeneralAttributeWorkflow>();
            PackageWorkflow = RegistryLoader.ContainerInstance.GetInstance<IPackageWorkflow>();
            PriceFactory = RegistryLoader.ContainerInstance.GetInstance<IPriceFactory>();
        }

        /// <summary>
        /// Takes its collaborators and entity context explicitly, for example from a test or
        /// another container.
        /// </summary>
        public CartWorkflow(IMileTroEntities context, IAssociateNotesWorkflow<ICartModel, IDM.ICart> associateNotesWorkflow, ICartItemWorkflow cartItemWorkflow, IGeneralAttributeWorkflow generalAttributeWorkflow, IPackageWorkflow packageWorkflow, IPriceFactory priceFactory)
            : base(context)
        {
            AssociateNotesWorkflow = associateNotesWorkflow;
            CartItemWorkflow = cartItemWorkflow;
            GeneralAttributeWorkflow = generalAttributeWorkflow;
            PackageWorkflow = packageWorkflow;
            PriceFactory = priceFactory;
        }

        /// <summary>
        /// Same as the injected constructor, but also passes a second context to the base class.
        /// </summary>
        public CartWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAssociateNotesWorkflow<ICartModel, IDM.ICart> associateNotesWorkflow, ICartItemWorkflow cartItemWorkflow, IGeneralAttributeWorkflow generalAttributeWorkflow, IPackageWorkflow packageWorkflow, IPriceFactory priceFactory)
            : base(context, altContext)
        {
            AssociateNotesWorkflow = associateNotesWorkflow;
            CartItemWorkflow = cartItemWorkflow;
            GeneralAttributeWorkflow = generalAttributeWorkflow;
            PackageWorkflow = packageWorkflow;
            PriceFactory = priceFactory;
        }

        protected override void AssignAdditionalProperties(IDM.ICart entity, ICartModel model, DateTime timestamp)
        {
            // A cart update (POST /Cart/Current) carries its shipping address and due date only: the cart keeps its key and stays active.
            if (entity.ID == 0) base.AssignAdditionalProperties(entity, model, timestamp);
            // Runs for both new and existing carts, so every save moves UpdatedDate forward.
            entity.UpdatedDate = timestamp;
            // An address model with no ID is first created through the address workflow, and the
            // new address ID is stored on the cart.
            if (model.ShippingAddress != null) entity.ShippingAddressID = model.ShippingAddress.ID ?? RegistryLoader.ContainerInstance.GetInstance<IAddressWorkflow>().Create(model.ShippingAddress).ID;
            if (model.DueDate != null) entity.DueDate = model.DueDate;
            // This is how AddCartFee's amount reaches the database: Totals.Fees on the model
            // becomes SubtotalFees on the entity.
            if (model.Totals != null) entity.SubtotalFees = model.Totals.Fees;
        }

        protected override IDbSet<DM.Cart> GetDbSet()
        {
            return EntityContext.Carts;
        }

        protected override IDbSet<DM.CartStatus> GetStatusesDbSet()
        {
            return EntityContext.CartStatuses;
        }

        protected override IDbSet<DM.CartType> GetTypesDbSet()
        {
            return EntityContext.CartTypes;
        }

        /// <summary>
        /// The full, lite and list mappers are handed to the base workflow, which picks one
        /// according to how much detail the caller needs.
        /// </summary>
        public override Func<DM.Cart, ICartModel> MapFromConcreteFull => BaseModelMapper.MapCartModelFromEntityFull;

        public override Func<DM.Cart, ICartModel> MapFromConcreteLite => BaseModelMapper.MapCartModelFromEntityLite;

        public override Func<DM.Cart, ICartModel> MapFromConcreteList => BaseModelMapper.MapCartModelFromEntityList;

        public override Func<DM.CartItem, ISalesItemBaseModel> MapSalesItemFromConcrete => BaseModelMapper.MapCartItemModelFromEntityLite;

		private IPriceFactory PriceFactory { get; }

        public ITaxProvider TaxProvider { get; set; }

        public IAccountModel CurrentAccount { get; set; }

	    private IGeneralAttributeWorkflow GeneralAttributeWorkflow { get; }
	    private ICartItemWorkflow CartItemWorkflow { get; }
	    private IAssociateNotesWorkflow<ICartModel, IDM.ICart> AssociateNotesWorkflow { get; }
	    private IPackageWorkflow PackageWorkflow { get; }

	    /// <summary>
	    /// Matches on both session GUID and type name, and returns the first match or null.
	    /// </summary>
	    private IDM.ICart GetEntity(Guid? sessionId, string cartType)
	    {
	        return GetDbSet().FilterBySessionID(sessionId).FilterByNullableTypeName(cartType).FirstOrDefault();
	    }

	    public ICartModel Get(int id, string accountPricePointKey, string cartType, ITaxProvider taxProvider, bool isTaxable)
	    {
	        DM.Cart cart = GetEntity(id); // Should always exist
			// Passes no session ID, so if no cart is found here, the shared Get creates one under
			// a new GUID.
			return Get(cart, accountPricePointKey, null, cartType, taxProvider, isTaxable);
	    }

		/// <summary>
		/// Looks up the session's cart of the given type ("Cart" when the type is null) and prices
		/// it. If none exists, the shared Get creates one under this same session GUID.
		/// </summary>
		public ICartModel Get(Guid? sessionId, string accountPricePointKey, string cartType, ITaxProvider taxProvider, bool isTaxable)
		{
			Contract.Requires<ArgumentNullException>(sessionId != null);
			IDM.ICart cart = GetEntity(sessionId.Value, cartType ?? "Cart");					// New cart all around - create
			var retVal = Get(cart, accountPricePointKey, sessionId, cartType, taxProvider, isTaxable);
			return retVal;
		}
        
		/// <summary>
		/// Returns a priced cart model, creating and saving a pending cart first when cart is null.
		/// Tax is set only when a tax provider is given. Handling and shipping are always
		/// recomputed here.
		/// </summary>
		public ICartModel Get(IDM.ICart cart, string accountPricePointKey, Guid? sessionId, string cartType, ITaxProvider taxProvider, bool? isTaxable)
        {
			Contract.Ensures(Contract.Result<ICartModel>() != null);
			// First throws if no cart type with this name exists, so an unknown cartType fails
			// before any cart is created.
			var type = EntityContext.CartTypes.First(ct => ct.Name == (cartType ?? "Cart"));
            if (cart == null)
            {
                if (sessionId == null) sessionId = Guid.NewGuid();

                cart = new DM.Cart
                {
                    SessionID = sessionId,
                    TypeID = type.ID,
                    StatusID = (int)CartStatuses.Pending,
                    CreatedDate = DateExtensions.GenDateTime,
                    Active = true,
                };
                GetDbSet().Add((DM.Cart)cart);
                // Saves at once so the new cart has a database ID before it is mapped and used as
                // the tax document key below.
                SavePrimaryUnitOfWork();
            }

	        ICartModel retVal = cart.Map(PriceFactory, accountPricePointKey);
            // This call can also save a change: it deactivates the stored ship option when the
            // cart has no active items.
            retVal.ShipOption = AdjustCartShippingOption(cart);

            if (taxProvider != null)
            {
                // A null isTaxable counts as taxable. A cart with no sales items gets zero tax
                // without calling the provider.
                retVal.Totals.Tax = (isTaxable ?? true) && retVal.SalesItems.Any()
	                ? taxProvider.Calculate(TaxEntityType.Cart, retVal.ShippingAddress, retVal.SalesItems.ToList(), retVal.ShipOption?.ToCartItemModel(), retVal.ID.ToString())
	                : 0m;
            }

            // Handling is the per-line product and category charges plus the configured global
            // charge. The global charge applies only when the subtotal or the summed product
            // weight is above zero. Example: one line whose product charges 1.00 and whose two
            // categories charge 0.50 and 0.25, a 20.00 subtotal and a global charge of 2.00 give
            // 3.75.
            retVal.Totals.Handling = CalculateCartHandlingCharges(retVal) + ((retVal.Totals.SubTotal > 0 || CalculateCartWeight(retVal) > 0) ? ReadGlobalHandlingCharges() : 0m);
            retVal.Totals.Shipping = retVal.ShipOption?.Rate ?? 0m;

			return retVal;
        }

        /// <summary>
        /// Finds a user's cart of the given type, or returns null when none exists. The cart is
        /// priced with no price-point key, no tax provider and isTaxable false.
        /// </summary>
        public ICartModel Get(string cartType, int userID)
        {
            DM.Cart cart = EntityContext.Carts.FilterByNullableTypeName(cartType).FilterCartsByUserID(userID).FirstOrDefault();
            return cart == null ? null : Get(cart, null, null, cartType, null, false);
        }

	    #region Cart Attributes

        /// <summary>
        /// Returns only active attribute rows of this cart. They are loaded first and then mapped
        /// in memory, because the mapper is a plain method call.
        /// </summary>
        public List<IAttributeModel> GetCartAttributes(IDM.ICart cart)
	    {
	        return EntityContext.CartAttributes.FilterByActive().Where(ca => ca.MasterID == cart.ID).ToList().Select(AttributeMapper.CartAttributeMap).ToList();
	    }

        /// <summary>
        /// Adds a name/value attribute to the cart and returns it, or returns null when the
        /// attribute is rejected. allowMultiple permits a second value under the same name;
        /// allowDuplicate permits the same name and value again. Example: with ("Coupon","A")
        /// stored, ("Coupon","B") is rejected unless allowMultiple is true, and ("Coupon","A") is
        /// also rejected unless allowDuplicate is true.
        /// </summary>
        public IAttributeModel AddCartAttribute(IDM.ICart cart, string name, string value, bool allowMultiple = false, bool allowDuplicate = false)
        {
            if (string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(value)) return null;

            // Existing attributes are read only when at least one of the two checks below can
            // reject the new value.
            if (!allowMultiple || !allowDuplicate)
            {
                List<IAttributeModel> existingAttributes = GetCartAttributes(cart);
                if (!allowMultiple && existingAttributes.Any(a => a.Name == name)) return null;
                if (!allowDuplicate && existingAttributes.Any(a => a.Name == name && a.Value == value)) return null;
            }

            // Finds the attribute definition by name, creating it when needed. A result with no ID
            // cannot be linked, so the method gives up.
            IAttributeModel attribute = GeneralAttributeWorkflow.ResolveWithAutoGenerate(null, new AttributeModel {Name = name});
            if (attribute == null || attribute.ID == null) return null;

            DM.CartAttribute attr = new DM.CartAttribute {MasterID = cart.ID, AttributeID = attribute.ID.Value, Value = value, Active = true};
            EntityContext.CartAttributes.Add(attr);
            SavePrimaryUnitOfWork();
			return AttributeMapper.CartAttributeMap(attr);
        }

        #endregion

        /// <summary>
        /// Builds the priced cart through the session-based Get, which creates the cart when
        /// missing, and returns its grand total.
        /// </summary>
        public decimal GetTotalCost(Guid sessionId, string accountPricePointKey, string cartType, ITaxProvider taxProvider, bool isTaxable)
        {
            ICartModel cart = Get(sessionId, accountPricePointKey, cartType, taxProvider, isTaxable);
            return cart?.Totals.Total ?? 0M;
        }

        /// <summary>
        /// Carts are reached only by session, ID or user. The search contract of the base workflow
        /// is rejected outright.
        /// </summary>
        public override List<ICartModel> Search(ICartSearchModel search, bool asListing, out int totalPages, out int totalCount)
        {
            Contract.Requires<ArgumentNullException>(search != null);
            throw new InvalidOperationException("Carts cannot be searched");
        }

        public int? CheckExistsByGuid(Guid sessionID)
        {
            // Returns the ID of the first cart with this session GUID, whatever its type.
            return GetDbSet().FilterBySessionID(sessionID).Select(x => x.ID).FirstOrDefault();
        }

	    /// <summary>
	    /// Builds the ship-option model the cart totals use for shipping and tax. An inactive or
	    /// missing option gives null. A cart with no active items has its stored option switched
	    /// off and saved, so the shipping charge disappears on the next read too.
	    /// </summary>
	    private ShipOptionModel AdjustCartShippingOption(IDM.ICart cart)
	    {
	        if (cart.ShipOption == null || !cart.ShipOption.Active) return null;
	        if (!cart.SalesItems.Any(x => x.Active))
	        {
	            cart.ShipOption.Active = false;
	            SavePrimaryUnitOfWork();
				return null;
	        }

	        ShipOptionModel shipOption = new ShipOptionModel
	        {
	            ID = cart.ShipOption.ID,
	            CustomKey = cart.ShipOption.CustomKey,
	            Name = cart.ShipOption.Name,
	            Description = cart.ShipOption.Description,
	            EstimatedDeliveryDate = cart.ShipOption.EstimatedDeliveryDate,
	            Rate = cart.ShipOption.Rate,
	        };

	        return shipOption;
	    }
        
        /// <summary>
        /// Deletes a cart attribute by its row ID, but only when that attribute belongs to one of
        /// this session's carts of any type. It returns false when nothing matched or when any
        /// exception is raised.
        /// </summary>
        public bool RemoveCartDiscountCode(Guid sessionId, int id, string accountPricePointKey, string cartType)
        {
            try
            {
                // Collecting the session's cart IDs first stops a caller from removing another
                // session's attribute by guessing its row ID.
                var sessionCartIds = GetDbSet().Where(n => n.SessionID == sessionId).Select(n => n.ID).ToList();
                if (!sessionCartIds.Any())
                    return false;

                DM.CartAttribute cartAttribute = EntityContext.CartAttributes.FirstOrDefault(a => a.ID == id && sessionCartIds.Contains(a.MasterID));
                if (cartAttribute == null)
                    return false;

                EntityContext.CartAttributes.Remove(cartAttribute);
                SavePrimaryUnitOfWork();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Handling for one product is its own charge plus the sum of the charges of all its
        /// categories that have one. Example: a product with 1.00 in two categories charging 0.50
        /// and nothing gives 1.50. A null product ID or a missing product adds nothing.
        /// </summary>
        private decimal CalculateProductHandlingCharges(int? productID)
        {
            if (productID == null) return 0m;
            var productReference = EntityContext.Products.FilterByID(productID).FirstOrDefault();
            var handlingFromProduct = productReference?.HandlingCharge ?? 0m;
            // DefaultIfEmpty keeps the sum at zero when the product has no categories with a
            // charge.
            var handlingFromCategory = EntityContext.ProductCategories.FilterProductCategoriesByProductID(productID).Select(p => p.Category.HandlingCharge).Where(c => c.HasValue).DefaultIfEmpty(0.00m).Sum() ?? 0m;
            return handlingFromProduct + handlingFromCategory;
        }

        /// <summary>
        /// Weight of one unit of the product; a missing product counts as zero.
        /// </summary>
        private decimal CalculateProductWeight(int? productID)
        {
            if (productID == null) return 0m;
            var productReference = EntityContext.Products.FilterByID(productID).FirstOrDefault();
            return productReference?.Weight ?? 0m;
        }

		/// <summary>
		/// Static cache of the global-handling setting, shared by all instances and read from
		/// configuration once per process.
		/// </summary>
		private static bool? hasCustomHandlingChargeForNon0CostOrWeightOrders;
	    private static bool HasCustomHandlingChargeForNon0CostOrWeightOrders
	    {
		    get
		    {
			    if (hasCustomHandlingChargeForNon0CostOrWeightOrders == null)
			    {
				    // A blank or missing setting means no global charge.
				    hasCustomHandlingChargeForNon0CostOrWeightOrders = !string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["SystemValues.Charges.HandlingForNon0CostOrWeightOrders"]);
				    if (hasCustomHandlingChargeForNon0CostOrWeightOrders.Value)
				    {
						if (!decimal.TryParse(ConfigurationManager.AppSettings["SystemValues.Charges.HandlingForNon0CostOrWeightOrders"], out customHandlingChargeForNon0CostOrWeightOrders))
						{
							// An unparsable value also disables the charge; the out parameter has
							// already left the stored amount at zero.
							hasCustomHandlingChargeForNon0CostOrWeightOrders = false;
						}
					}
			    }
			    return hasCustomHandlingChargeForNon0CostOrWeightOrders.Value;
		    }
	    }

		private static decimal customHandlingChargeForNon0CostOrWeightOrders;
		/// <summary>
		/// Gives the configured global handling charge, or 0 when none is configured.
		/// </summary>
		private static decimal ReadGlobalHandlingCharges()
		{
			var result = 0m;
			if (HasCustomHandlingChargeForNon0CostOrWeightOrders)
			{
					result = customHandlingChargeForNon0CostOrWeightOrders;
				
			}
			return result;
		}

		/// <summary>
		/// Adds one handling charge per cart line; quantity does not multiply it.
		/// </summary>
		private decimal CalculateCartHandlingCharges(ICartModel cart)
        {
            return cart.SalesItems.Sum(cartItem => CalculateProductHandlingCharges(cartItem.ProductID));
        }

        /// <summary>
        /// Likewise ignores quantity; Get only uses this to test whether the weight is above zero.
        /// </summary>
        private decimal CalculateCartWeight(ICartModel cart)
        {
            return cart.SalesItems.Sum(cartItem => CalculateProductWeight(cartItem.ProductID));
        }

        /// <summary>
        /// Per-instance cache of the category-restriction flag. The setter lets a caller override
        /// configuration for this workflow.
        /// </summary>
        private bool? doCategoryRestrictions;
        public bool DoCategoryRestrictions
        {
            get
            {
                if (doCategoryRestrictions == null)
                {
                    // Only the text "true", in any case and with surrounding spaces trimmed, turns
                    // the check on; a missing key gives false.
                    doCategoryRestrictions = (ConfigurationManager.AppSettings["SystemValues.Purchasing.DoCategoryRestrictions"]?.ToLower().Trim() == "true");
                }
                return doCategoryRestrictions.Value;
            }
            set { doCategoryRestrictions = value; }
        }

        /// <summary>
        /// Applies the checkout rules and returns the messages they produced. The cart is valid
        /// only when no message starts with "WARNING!" or "ERROR!". Product fixes change stored
        /// cart items yet still leave warnings, so a corrected cart fails this call and passes the
        /// next one.
        /// </summary>
        public ICartValidationResultModel ValidateReadyForCheckout(ICartModel cart, IAccountModel currentAccount, IReadOnlyDictionary<string, string> productRestrictionKeys, ITaxProvider taxProvider)
        {
            List<string> modifications = new List<string>();

            // An account on hold stops validation before any cart item is changed.
            if (currentAccount != null && currentAccount.IsOnHold)
            { 
                modifications.Add("ERROR! Your Account is currently on hold. Please contact support for assistance.");
                return new CartValidationResultModel
                {
                    IsValid = false,
                    Messages = modifications,
                };
            }

            // The non-short-circuit | makes every cart item get processed even after one has
            // already changed the cart. The result is true when any item was removed or resized.
            bool productsMet = cart.SalesItems
                .Aggregate(false, (current, cartItem) =>
                    current |
                    ProcessProductsWithMinimums(cart, currentAccount?.Type?.Name, productRestrictionKeys, cartItem, CartItemWorkflow, modifications)
            );

            if (!DoCategoryRestrictions)
            {
                return new CartValidationResultModel
                {
                    IsValid = modifications.All(m => !m.StartsWith("WARNING!") && !m.StartsWith("ERROR!")),
                    Messages = modifications,
                };
            }

            if (productsMet)
            {
                // Reloads the cart after product fixes, so the category minimums below see the new
                // quantities and prices. It uses the account's first price point and defaults to
                // taxable.
                cart = Get(cart.ID.Value, currentAccount?.AccountPricePoints?.FirstOrDefault()?.PricePointKey, cart.Type?.Name, taxProvider, currentAccount?.IsTaxable ?? true);
            }
            // Loads active categories filtered by the two minimum-purchase keys. Each is turned
            // into a summary with its active attributes and its distinct product IDs, so the
            // checks below need no further queries per category.
            var categories = EntityContext.Categories
                .Include(c => c.ProductCategories)
                .Include(c => c.Attributes)
                .Include(c => c.Attributes.Select(ca => ca.AttributeValue))
                .Include(c => c.Attributes.Select(ca => ca.AttributeValue.Attribute))
                .FilterByActive()
                .FilterCategoriesByHasAnyActiveAttribute(new List<string> { "MIN-PURCHASE", "MIN-PURCHASE-DOLLAR" })
                .Select(c => new CategorySummary
                {
                    ID = c.ID,
                    Name = c.Name,
                    Attributes = c.Attributes.Where(y => y.Active).AsQueryable().Select(AttributeMapper.CategoryAttributeMapExpr).Cast<AttributeModel>().ToList(),
                    ProductIDs = c.ProductCategories.Select(pc => pc.ProductID).Distinct().ToList(),
                })
                .ToList();

            List<int> categoryIDs = new List<int>();
			foreach (var category in categories)
            {
                // A category appearing twice in the results is checked only once, so its messages
                // are not duplicated.
                if (categoryIDs.Contains(category.ID)) continue;
                categoryIDs.Add(category.ID);
                ProcessCategoryWithMinimums(cart, category, currentAccount?.Attributes, modifications);
            }

            return new CartValidationResultModel
            {
                IsValid = modifications.All(m => !m.StartsWith("WARNING!") && !m.StartsWith("ERROR!")),
                Messages = modifications,
            };
        }

        /// <summary>
        /// Checks one cart item against account purchase rules and min/max quantities, and adds
        /// exactly one message for it. It deactivates or resizes the item when needed and returns
        /// true if it did. The item and its product must have positive IDs.
        /// </summary>
        private static bool ProcessProductsWithMinimums(ICartModel cart, string currentAccountTypeName, IReadOnlyDictionary<string, string> productRestrictionKeys, ISalesItemBaseModel cartItem, ICartItemWorkflow cartItemWorkflow, ICollection<string> modifications)
        {
            Contract.Requires<ArgumentNullException>(cartItem.ID.HasValue && cartItem.ID.Value > 0);
            Contract.Requires<ArgumentNullException>(cartItem.ProductID.HasValue && cartItem.ProductID.Value > 0);

            bool removeCartItem = false;
            bool reduceQuantity = false;
            bool doContinue = false;

            string modificationToAdd;
            decimal quantity = cartItem.Quantity;
            if (!cartItemWorkflow.CheckIfProductIsPurchasableByCurrentAccount(currentAccountTypeName, cartItem.ProductID.Value, productRestrictionKeys))
            {
                removeCartItem = true;
                modificationToAdd = $"WARNING! This account is not allowed to purchase \"{cartItem.ProductName}\". It has been removed from the current cart. Please contact support for assistance";
            }
            else if (cartItemWorkflow.CheckIfProductQuantityMeetsMinimumAndMaximumPurchaseQuantities(ref quantity, cartItem.ProductID.Value))
            {
                if (quantity == 0m)
                {
                    removeCartItem = true;
                    modificationToAdd = $"WARNING! This account has purchased the maximum allotted quantity of \"{cartItem.ProductName}\". It has been removed from the current cart. Please contact support for assistance";
                }
                else
                {
                    reduceQuantity = true;
                    modificationToAdd = $"WARNING! The quantity of \"{cartItem.ProductName}\" did not meet the requirements set by the store administrators and has been adjusted to {quantity}.";
                }
            }
            else
            {
                modificationToAdd = $"SUCCESS! This account is allowed to purchase \"{cartItem.ProductName}\" and the quantity meets the requirements set by the store administrators.";
            }

            modifications.Add(modificationToAdd);

            if (removeCartItem)
            {
                doContinue = true;
                cartItemWorkflow.Deactivate(cartItem.ID.Value);
            }
            else if (reduceQuantity)
            {
                doContinue = true;
                cartItem.Quantity = quantity;
                // The cart's session and type name are passed so the item workflow can locate the
                // item's cart.
                cartItemWorkflow.Update(cartItem, cart.SessionID, cart.Type.Name);
            }
            return doContinue;
        }

        /// <summary>
        /// Runs the quantity minimum first and then the dollar minimum; each does nothing unless
        /// its own key is on the category.
        /// </summary>
        private void ProcessCategoryWithMinimums(ISalesCollectionBaseModel cart, CategorySummary category, IEnumerable<IAttributeModel> currentAccountAttributes, ICollection<string> modifications)
        {
            ProcessCategoryWithMinimumQuantity(cart, category, currentAccountAttributes, modifications);
            ProcessCategoryWithMinimumDollar(cart, category, modifications);
        }

        private void ProcessCategoryWithMinimumQuantity(ISalesCollectionBaseModel cart, CategorySummary category, IEnumerable<IAttributeModel> currentAccountAttributes, ICollection<string> modifications)
        {
            // MIN-PURCHASE holds the unit count that the category's cart lines must reach
            // together; the other keys are optional extras for the warning text and the after-met
            // threshold.
            AttributeModel min = category.Attributes.FirstOrDefault(a => a.CustomKey == "MIN-PURCHASE");
            if (min == null) return; // Don't bother with category

            AttributeModel minAfterMet = category.Attributes.FirstOrDefault(a => a.CustomKey == "MIN-PURCHASE-AFTER-MET");
            AttributeModel bufferItem = category.Attributes.FirstOrDefault(a => a.CustomKey == "MIN-PURCHASE-BUFFER-SKU");
            AttributeModel bufferCategory = category.Attributes.FirstOrDefault(a => a.CustomKey == "MIN-PURCHASE-BUFFER-CATEGORY");
            AttributeModel warningMessage = category.Attributes.FirstOrDefault(a => a.CustomKey == "MIN-PURCHASE-WARNING-MESSAGE");

            // meetAfterMet is the parsed MIN-PURCHASE-AFTER-MET value, or 0 when that attribute is
            // absent or not an integer. A non-integer MIN-PURCHASE skips the category without a
            // message.
            int meet, meetAfterMet = (minAfterMet != null && int.TryParse(minAfterMet.Value, out meetAfterMet)) ? meetAfterMet : 0;
            if (!int.TryParse(min.Value, out meet))
            {
                return;
            }
            decimal totalCount = 0;
            bool foundConcernedProducts = false;
            
            // Adds up the quantities of cart lines whose product is in the category; lines without
            // a product ID are skipped.
            foreach (ISalesItemBaseModel cartItem in from ci in cart.SalesItems let productId = ci.ProductID where productId != null && category.ProductIDs.Contains(productId.Value) select ci)
            {
                foundConcernedProducts = true;
                totalCount = totalCount + cartItem.Quantity;
            }
            // A cart with no products from this category gets no message for it, so the minimum
            // only applies once the category is being bought.
            if (!foundConcernedProducts) return;

            // An account with an active USERDEF1 or USERDEF2 attribute is held to the after-met
            // threshold instead of MIN-PURCHASE.
            bool hasMetMinimumAfterMet = currentAccountAttributes?.Any(a => a.Active && (a.CustomKey == "USERDEF1" || a.CustomKey == "USERDEF2")) ?? false;
            bool didMeetMinimum = ((!hasMetMinimumAfterMet && totalCount >= meet) || (hasMetMinimumAfterMet && totalCount >= meetAfterMet));
            if (!didMeetMinimum)
            {
                string warningMessageTemp = warningMessage?.Value;
                if (warningMessageTemp == null)
                {
                    modifications.Add("ERROR! The minimum purchase requirements have not been met!");
                }
                else
                {
                    string categorySeoUrl = bufferCategory?.Value;
                    // Example: a minimum of 12 with lines of 5 and 4 gives a total of 9 and a
                    // missing count of 3.
                    decimal missingCount = hasMetMinimumAfterMet
                        ? meetAfterMet - totalCount
                        : meet - totalCount;

                    DM.Product product = (!string.IsNullOrWhiteSpace(bufferItem?.Value))
                        ? EntityContext.Products.FilterByActive().FilterByCustomKey(bufferItem.Value).FirstOrDefault()
                        : null;

                    // Fills the template placeholders; counts are formatted with no decimals.
                    string message = "ERROR! " + warningMessageTemp.Replace("{{categoryName}}", category.Name)
                        .Replace("{{categorySeoUrl}}", categorySeoUrl)
                        .Replace("{{requiredCount}}", hasMetMinimumAfterMet ? $"{meetAfterMet:0}" : $"{meet:0}")
                        .Replace("{{missingCount}}", $"{missingCount:0}");

                    if (product != null)
                    {
                        message = message.Replace("{{bufferItemSeoUrl}}", product.SeoUrl).Replace("{{bufferItemName}}", product.Name);
                    }
                    else
                    {
                        message = message.Replace("{{bufferItemSeoUrl}}", string.Empty).Replace("{{bufferItemName}}", string.Empty);
                    }

                    modifications.Add(message);
                    // The buffer product's SEO URL goes in as a separate message. It has no status
                    // prefix, so it does not change validity.
                    if (product != null) modifications.Add(product.SeoUrl);
                }
            }
            else modifications.Add($"SUCCESS! The quantity of products in the cart for \"{category.Name}\" meets the requirements set by the store administrators.");
        }

        /// <summary>
        /// Same flow as the quantity check, but it sums ExtendedPrice against MIN-PURCHASE-DOLLAR.
        /// A value that is not a positive decimal skips the category.
        /// </summary>
        private void ProcessCategoryWithMinimumDollar(ISalesCollectionBaseModel cart, CategorySummary category, ICollection<string> modifications)
        {
            AttributeModel min = category.Attributes.FirstOrDefault(a => a.CustomKey == "MIN-PURCHASE-DOLLAR");
            if (min == null) return; // Don't bother with category

            AttributeModel minAfterMet = category.Attributes.FirstOrDefault(a => a.CustomKey == "MIN-PURCHASE-DOLLAR-AFTER-MET");
            AttributeModel bufferItem = category.Attributes.FirstOrDefault(a => a.CustomKey == "MIN-PURCHASE-DOLLAR-BUFFER-SKU");
            AttributeModel bufferCategory = category.Attributes.FirstOrDefault(a => a.CustomKey == "MIN-PURCHASE-DOLLAR-BUFFER-CATEGORY");
            AttributeModel warningMessage = category.Attributes.FirstOrDefault(a => a.CustomKey == "MIN-PURCHASE-DOLLAR-WARNING-MESSAGE");
            decimal meet, meetAfterMet = (minAfterMet != null && decimal.TryParse(minAfterMet.Value, out meetAfterMet)) ? meetAfterMet : 0;
            bool isValidMeet = decimal.TryParse(min.Value, out meet) && meet > 0;
            if (!isValidMeet)
            {
                return;
            }
            decimal totalCount = 0;
            bool foundConcernedProducts = false;
            foreach (ISalesItemBaseModel cartItem in cart.SalesItems.Where(cartItem => category.ProductIDs.Contains(cartItem.ProductID.Value)))
            {
				foundConcernedProducts = true;
				totalCount = totalCount + cartItem.ExtendedPrice;
            }
            if (!foundConcernedProducts) return;

            // Either threshold is enough here, and no account attribute is consulted. Example: a
            // minimum of 100 with an after-met value of 50 accepts a category total of 60.
            bool didMeetMinimum = totalCount >= meet || (minAfterMet != null && totalCount >= meetAfterMet);
            if (!didMeetMinimum)
            {
                string warningMessageTemp = warningMessage?.Value;
                if (warningMessageTemp == null)
                {
                    modifications.Add("ERROR! The minimum purchase requirements have not been met!");
                }
                else
                {
                    string categorySeoUrl = bufferCategory?.Value;
                    // The missing amount is always measured against MIN-PURCHASE-DOLLAR. Example:
                    // 100 required with 60 in the cart gives 40, formatted as currency in the
                    // current culture.
                    decimal missingCount = meet - totalCount;
                    DM.Product product = (!string.IsNullOrWhiteSpace(bufferItem?.Value))
                        ? EntityContext.Products.FilterByActive().FilterByCustomKey(bufferItem.Value).FirstOrDefault()
                        : null;

                    string message = "ERROR! " + warningMessageTemp.Replace("{{categoryName}}", category.Name)
                        .Replace("{{categorySeoUrl}}", categorySeoUrl)
                        .Replace("{{requiredAmount}}", $"{meet:c}")
                        .Replace("{{missingAmount}}", $"{missingCount:c}");

                    if (product != null)
                    {
                        message = message.Replace("{{bufferItemSeoUrl}}", product.SeoUrl).Replace("{{bufferItemName}}", product.Name);
                    }
                    else
                    {
                        message = message.Replace("{{bufferItemSeoUrl}}", string.Empty).Replace("{{bufferItemName}}", string.Empty);
                    }

                    modifications.Add(message);
                    if (product != null) modifications.Add(product.SeoUrl);
                }
            }
            else modifications.Add($"SUCCESS! The dollar amount of products in the cart for \"{category.Name}\" meets the requirements set by the store administrators.");
        }

        /// <summary>
        /// Parses the fee after removing "$" signs, so "$12.50" gives 12.50. An unparsable amount
        /// returns the cart unchanged and unsaved. Otherwise the fee is saved through Update, which
        /// copies it to SubtotalFees.
        /// </summary>
        public ICartModel AddCartFee(ICartModel currentCart, string amountToFee)
        {
            Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(amountToFee));
            decimal amount;

            if (!decimal.TryParse(amountToFee.Replace("$", ""), out amount))
                return currentCart;

            currentCart.Totals.Fees = amount;
            return Update(currentCart);
        }

        /// <summary>
        /// Returns carrier rates for the session's cart, cheapest first. It throws
        /// InvalidOperationException when the cart, its shipping address, its active items with
        /// quantity or its packages are missing.
        /// </summary>
        public List<IShipmentRate> GetShipmentRates(Guid? sessionCartGuid, string cartType, IAddressModel shipmentOrigin)
        {
            Contract.Requires<ArgumentNullException>(sessionCartGuid != null);

            var carts = EntityContext.Carts.Include(ct => ct.ShippingAddress).FilterBySessionID(sessionCartGuid).FilterByNullableTypeName(cartType);

            var cart = carts.FirstOrDefault();

            if (cart == null)
            {
                throw new InvalidOperationException("ERROR! Could not locate this cart: " + sessionCartGuid);
            }
            if (cart.ShippingAddress == null)
            {
                throw new InvalidOperationException("ERROR! The Ship To Address was null: " + sessionCartGuid);
            }

            // Items are matched by session GUID, not by the cart ID, so they are not narrowed to
            // the cart type.
            var cartItems = EntityContext.CartItems.FilterByActive().FilterByCartSessionID(sessionCartGuid).FilterCartItemsByHasQuantity().ToList();
            if (!cartItems.Any())
            {
                throw new InvalidOperationException("ERROR! There are no cart items");
            }

            // The package workflow groups the cart's items into packages; the rates are priced per
            // package.
            var packagesResult = PackageWorkflow.GetCartPackages(cart.ID).ToList();

            if (!packagesResult.Any())
            {
                throw new InvalidOperationException("ERROR! There are no packages for the cart items");
            }

            var shippingProvider = new ShipmentProvider();
	        var rates = shippingProvider.GetRates(packagesResult, AddressMapper.Map(cart.ShippingAddress), shipmentOrigin).OrderBy(r => r.Rate).ToList();
	        return rates;
        }

        /// <summary>
        /// Holds, in memory, the category data the minimum-purchase checks need: its active
        /// attributes and the IDs of products assigned to it.
        /// </summary>
        private class CategorySummary
        {
            public int ID { get; set; }
            public string Name { get; set; }
            public List<AttributeModel> Attributes { get; set; }
            public List<int> ProductIDs { get; set; }
        }
	    }
}
