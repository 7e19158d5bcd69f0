/*
 * Gives each association workflow a named, non-generic interface that closes one generic
 * association base over a master model, master entity, slave model and slave entity, so a consumer
 * can name it instead of the five-argument form. The attribute forms fix IAttributeModel as the
 * slave model and take the master entity class so the attribute row can be tied to it; the plain
 * forms take the slave model directly. None of these interfaces adds members, so a change to what
 * a workflow offers belongs in its base.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	// One line per association workflow whose callers use only the members of its base interface;
	// the type arguments are those of the workflow class in 010.
	public interface IAssociateAccountAttributeValues : IAssociateAttributeValuesWorkflowBase<IAccountModel, IAccount, Account, IAccountAttribute, AccountAttribute> { }
	/// <summary>
	/// Cart, patient case, purchase order, sales invoice, sales order and sales quote use the
	/// attribute-row base; the other attribute workflows here use the attribute-value base.
	/// </summary>
	public interface IAssociateCartAttributes : IAssociateAttributesWorkflowBase<ICartModel, ICart, Cart, ICartAttribute, CartAttribute> { }
	public interface IAssociateCategoryAttributeValues : IAssociateAttributeValuesWorkflowBase<ICategoryModel, ICategory, Category, ICategoryAttribute, CategoryAttribute> { }
	public interface IAssociateCompanyCategoryAttributeValues : IAssociateAttributeValuesWorkflowBase<ICompanyCategoryModel, ICompanyCategory, CompanyCategory, ICompanyCategoryAttribute, CompanyCategoryAttribute> { }
	public interface IAssociateCompanyProductAttributeValues : IAssociateAttributeValuesWorkflowBase<ICompanyProductModel, ICompanyProduct, CompanyProduct, ICompanyProductAttribute, CompanyProductAttribute> { }
	/// <summary>
	/// Manufacturer products and product manufacturers share the slave pair
	/// IManufacturerProductModel and ManufacturerProduct from opposite masters; the
	/// vendor-manufacturer and vendor-product pairs follow the same pattern.
	/// </summary>
	public interface IAssociateManufacturerProductsWorkflow : IAssociateObjectsWorkflowBase<IManufacturerModel, IManufacturer, IManufacturerProductModel, IManufacturerProduct, ManufacturerProduct> { }
	public interface IAssociateManufacturerVendorsWorkflow : IAssociateObjectsWorkflowBase<IManufacturerModel, IManufacturer, IVendorManufacturerModel, IVendorManufacturer, VendorManufacturer> { }
	public interface IAssociatePatientCaseAttributes : IAssociateAttributesWorkflowBase<IPatientCaseModel, IPatientCase, PatientCase, IPatientCaseAttribute, PatientCaseAttribute> { }
	public interface IAssociateProductAssociationAttributeValues : IAssociateAttributeValuesWorkflowBase<IProductAssociationModel, IProductAssociation, ProductAssociation, IProductAssociationAttribute, ProductAssociationAttribute> { }
	public interface IAssociateProductAttributeValues : IAssociateAttributeValuesWorkflowBase<IProductModel, IProduct, Product, IProductAttribute, ProductAttribute> { }
	/// <summary>
	/// ProductCategory is the slave here and the master of the attribute-value workflow on the next
	/// line.
	/// </summary>
	public interface IAssociateProductCategoriesWorkflow : IAssociateObjectsWorkflowBase<IProductModel, IProduct, IProductCategoryModel, IProductCategory, ProductCategory> { }
	public interface IAssociateProductCategoryAttributeValues : IAssociateAttributeValuesWorkflowBase<IProductCategoryModel, IProductCategory, ProductCategory, IProductCategoryAttribute, ProductCategoryAttribute> { }
	/// <summary>
	/// Files and images both take IFileModel as the slave model but differ in slave entity,
	/// IProductFile against IProductImage.
	/// </summary>
	public interface IAssociateProductFilesWorkflow : IAssociateObjectsWorkflowBase<IProductModel, IProduct, IFileModel, IProductFile, ProductFile> { }
	public interface IAssociateProductImagesWorkflow : IAssociateObjectsWorkflowBase<IProductModel, IProduct, IFileModel, IProductImage, ProductImage> { }
	public interface IAssociateProductInventoryLocationSectionsWorkflow : IAssociateObjectsWorkflowBase<IProductModel, IProduct, IProductInventoryLocationSectionModel, IProductInventoryLocationSection, ProductInventoryLocationSection> { }
	public interface IAssociateProductManufacturersWorkflow : IAssociateObjectsWorkflowBase<IProductModel, IProduct, IManufacturerProductModel, IManufacturerProduct, ManufacturerProduct> { }
	public interface IAssociateProductPricePointsWorkflow : IAssociateObjectsWorkflowBase<IProductModel, IProduct, IProductPricePointModel, IProductPricePoint, ProductPricePoint> { }
	public interface IAssociateProductVendorsWorkflow : IAssociateObjectsWorkflowBase<IProductModel, IProduct, IVendorProductModel, IVendorProduct, VendorProduct> { }
	/// <summary>
	/// Uses IAssociateObjectsWorkflowWithTypeBase directly, unlike the other plain associations
	/// here, which use IAssociateObjectsWorkflowBase; IProductAssociationModel has a nullable type.
	/// </summary>
	public interface IAssociateProductsWorkflow : IAssociateObjectsWorkflowWithTypeBase<IProductModel, IProduct, IProductAssociationModel, IProductAssociation, ProductAssociation> { }
	public interface IAssociatePurchaseOrderAttributes : IAssociateAttributesWorkflowBase<IPurchaseOrderModel, IPurchaseOrder, PurchaseOrder, IPurchaseOrderAttribute, PurchaseOrderAttribute> { }
	public interface IAssociateRecallNoticeProductsWorkflow : IAssociateObjectsWorkflowBase<IRecallNoticeModel, IRecallNotice, IRecallNoticeProductModel, IRecallNoticeProduct, RecallNoticeProduct> { }
	public interface IAssociateSalesInvoiceAttributes : IAssociateAttributesWorkflowBase<ISalesInvoiceModel, ISalesInvoice, SalesInvoice, ISalesInvoiceAttribute, SalesInvoiceAttribute> { }
	/// <summary>
	/// Sales invoice and sales quote items take ISalesItemBaseModel as the slave model, the element
	/// type of the SalesItems list on every sales collection.
	/// </summary>
	public interface IAssociateSalesInvoiceSalesItems : IAssociateObjectsWorkflowBase<ISalesInvoiceModel, ISalesInvoice, ISalesItemBaseModel, ISalesInvoiceItem, SalesInvoiceItem> { }
	public interface IAssociateSalesOrderAttributes : IAssociateAttributesWorkflowBase<ISalesOrderModel, ISalesOrder, SalesOrder, ISalesOrderAttribute, SalesOrderAttribute> { }
	/// <summary>
	/// Children of a sales order are sales orders; ISalesOrderModel extends
	/// IHaveAParentBaseModel&lt;ISalesOrderModel&gt;, and the constraint also needs ISalesOrder to
	/// implement IHaveAParentBase&lt;SalesOrder&gt;.
	/// </summary>
	public interface IAssociateSalesOrderChildrenWorkflow : IAssociateChildrenWorkflow<ISalesOrderModel, ISalesOrder, SalesOrder> { }
	public interface IAssociateSalesQuoteAttributes : IAssociateAttributesWorkflowBase<ISalesQuoteModel, ISalesQuote, SalesQuote, ISalesQuoteAttribute, SalesQuoteAttribute> { }
	public interface IAssociateSalesQuoteSalesItems : IAssociateObjectsWorkflowBase<ISalesQuoteModel, ISalesQuote, ISalesItemBaseModel, ISalesQuoteItem, SalesQuoteItem> { }
	/// <summary>
	/// IUserAttribute extends IObjectAttributeValueBase&lt;User&gt;, which is what lets it stand as
	/// the slave for the User master class given here.
	/// </summary>
	public interface IAssociateUserAttributeValues : IAssociateAttributeValuesWorkflowBase<IUserModel, IUser, User, IUserAttribute, UserAttribute> { }
	public interface IAssociateVendorManufacturersWorkflow : IAssociateObjectsWorkflowBase<IVendorModel, IVendor, IVendorManufacturerModel, IVendorManufacturer, VendorManufacturer> { }
	public interface IAssociateVendorProductsWorkflow : IAssociateObjectsWorkflowBase<IVendorModel, IVendor, IVendorProductModel, IVendorProduct, VendorProduct> { }
}
