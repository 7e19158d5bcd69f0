/*
 * Declares the shape of the store's stored records as partial interfaces, so entity classes and
 * client code can handle them through shared contracts instead of concrete types. Small base
 * contracts cover naming, type, status, contact, parent, attribute, note and SEO data, and the
 * entity contracts combine them. Each entity contract pairs a foreign key ID with its navigation
 * property. Non-generic bases such as IHaveATypeBase and IHaveAStatusBase expose only the key, and
 * their generic forms add the typed navigation. As a result, code can read or set TypeID or
 * StatusID without naming the concrete type. A nullable int key marks an optional link, and a
 * plain int key marks a required one.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using System.Data.Entity.Core;
	using System.Data.Entity.Core.Objects.DataClasses;
	using MileTro.DataModel;
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface ICompanyCategory : IHaveAttributeValuesBase<CompanyCategoryAttribute>
	{
		/// <summary>
		/// Nullable, so a link with no order set is distinct from one placed at 0, and code that
		/// sorts these rows must decide where null entries go.
		/// </summary>
		int? SortOrder { get; set; }
		/// <summary>
		/// CategoryID and Category describe the same link and must agree. For an Entity Framework
		/// entity, setting only the ID is enough to link an existing category without loading it.
		/// </summary>
		int CategoryID { get; set; }
		Category Category { get; set; }
		int CompanyID { get; set; }
		Company Company { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface ICompanyImage : IBase
	{
		int? SortOrder { get; set; }
		int CompanyID { get; set; }
		Company Company { get; set; }
		/// <summary>
		/// The image points at a Library entry rather than at a File directly. ILibrary holds the
		/// Image, Audio, Document or Video detail and lists this row in CompanyImages.
		/// </summary>
		int LibraryID { get; set; }
		Library Library { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface ICompanyProduct : IHaveAttributeValuesBase<CompanyProductAttribute>
	{
		/// <summary>
		/// Both keys are plain ints, so a company-product link always names both ends. Any extra
		/// per-link data comes from the inherited Attributes collection of CompanyProductAttribute.
		/// </summary>
		int CompanyID { get; set; }
		Company Company { get; set; }
		int ProductID { get; set; }
		Product Product { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface ICompanySkill : INameableBase, IHaveAParentBase<CompanySkill>
	{
		/// <summary>
		/// The skill tree comes from IHaveAParentBase&lt;CompanySkill&gt;. This collection is the
		/// reverse side of ICompanySkillRating.CompanySkill.
		/// </summary>
		ICollection<CompanySkillRating> CompanySkillRatings { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface ICompanySkillRating : IBase
	{
		int CompanyID { get; set; }
		Company Company { get; set; }
		int CompanySkillID { get; set; }
		CompanySkill CompanySkill { get; set; }
		/// <summary>
		/// Only the rating contact is optional. Company, skill and review keys are plain ints and
		/// must hold a value on every rating.
		/// </summary>
		int? RateContactID { get; set; }
		Contact RateContact { get; set; }
		int ReviewID { get; set; }
		Review Review { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IContactableBase : INameableBase
	{
		/// <summary>
		/// Adds contact strings on top of name and description. IInventoryLocation and
		/// IManufacturer reuse it, and the contract sets no format for any of the three values.
		/// </summary>
		string Phone { get; set; }
		string Fax { get; set; }
		string Email { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface ICountry : INameableBase
	{
		string Code { get; set; }
		ICollection<Region> Regions { get; set; }
		ICollection<TaxCountry> TaxCountries { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IDevice : IBase, IHaveANullableTypeBase<DeviceType>
	{
		/// <summary>
		/// UserID is nullable, so a device may exist with no owner. Its type is optional too,
		/// through IHaveANullableTypeBase&lt;DeviceType&gt;.
		/// </summary>
		int? UserID { get; set; }
		User User { get; set; }
		ICollection<DeviceReading> DeviceReadings { get; set; }
		string Version { get; set; }
		string Name { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IDeviceReading : IBase, IHaveATypeBase<DeviceReadingType>
	{
		/// <summary>
		/// DeviceID is nullable even though readings are listed in IDevice.DeviceReadings. The
		/// reading type is required, because IHaveATypeBase has a plain int TypeID.
		/// </summary>
		int? DeviceID { get; set; }
		Device Device { get; set; }
		/// <summary>
		/// The reading is kept as text, so a numeric value must be parsed by the code that reads
		/// it.
		/// </summary>
		string Reading { get; set; }
		/// <summary>
		/// Not nullable, so an unassigned value is DateTime.MinValue rather than null. Code that
		/// creates a reading must always set it.
		/// </summary>
		DateTime ReadingDate { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IDeviceReadingType : ITypableBase
	{
		string Value { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IDiscountCategory : IBase
	{
		/// <summary>
		/// IDiscountCategory, IDiscountProduct and IDiscountProductType each tie one discount to
		/// one target through two required keys. For example, applying one discount to three
		/// categories takes three rows here.
		/// </summary>
		int DiscountID { get; set; }
		Discount Discount { get; set; }
		int CategoryID { get; set; }
		Category Category { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IDiscountCode : IBase
	{
		/// <summary>
		/// Each code row belongs to exactly one discount, and one discount can carry many codes.
		/// Uniqueness of Code is not expressed in this contract.
		/// </summary>
		string Code { get; set; }
		int DiscountID { get; set; }
		Discount Discount { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IDiscountProduct : IBase
	{
		int DiscountID { get; set; }
		Discount Discount { get; set; }
		int ProductID { get; set; }
		Product Product { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IDiscountProductType : IBase
	{
		int DiscountID { get; set; }
		Discount Discount { get; set; }
		int ProductTypeID { get; set; }
		ProductType ProductType { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IDistrict : INameableBase
	{
		string Code { get; set; }
		/// <summary>
		/// RegionID is a plain int, so every district sits in exactly one region. TaxDistricts is
		/// the list of tax rows tied to this district.
		/// </summary>
		int RegionID { get; set; }
		Region Region { get; set; }
		ICollection<TaxDistrict> TaxDistricts { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IDocument : IBase
	{
		int FormatID { get; set; }
		/// <summary>
		/// Unlike FileID, the Library link declares no key property here. ILibrary holds a single
		/// Document, so the two sides form a one-to-one pair.
		/// </summary>
		Library Library { get; set; }
		int FileID { get; set; }
		File File { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IEmailQueue : IHaveATypeBase<EmailType>, IHaveAStatusBase<EmailStatus>, IBase
	{
		/// <summary>
		/// Each recipient list is a single string, and the contract sets no separator. The code
		/// that fills the queue and the code that sends from it must use the same one.
		/// </summary>
		string AddressesTo { get; set; }
		string AddressesCc { get; set; }
		string AddressesBcc { get; set; }
		string AddressFrom { get; set; }
		string Subject { get; set; }
		string Body { get; set; }
		/// <summary>
		/// Tells the sender whether Body is HTML or plain text.
		/// </summary>
		bool IsHtml { get; set; }
		/// <summary>
		/// Attempts is a plain counter and HasError a plain flag. Any retry limit or error handling
		/// lives in the code that processes the queue, not in this contract.
		/// </summary>
		int Attempts { get; set; }
		bool HasError { get; set; }
		/// <summary>
		/// The template is optional. The queue row keeps its own Subject and Body, separate from
		/// IEmailTemplate's Subject and Body, so a queued message does not change when a template
		/// is later edited.
		/// </summary>
		int? EmailTemplateID { get; set; }
		EmailTemplate EmailTemplate { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IEmailTemplate : INameableBase
	{
		string Subject { get; set; }
		string Body { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IEmployee : IHaveAContactWithSameIDBase
	{
		string Title { get; set; }
		int CompanyID { get; set; }
		Company Company { get; set; }
		/// <summary>
		/// An optional library entry for the employee. ILibrary.Employees lists the reverse side.
		/// </summary>
		int? LibraryID { get; set; }
		Library Library { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IEventLog : INameableBase
	{
		/// <summary>
		/// A bare nullable int with no navigation property, so the model ties it to no table.
		/// Readers must know from context which record it names.
		/// </summary>
		int? DataID { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IFavorite : IBase
	{
		/// <summary>
		/// Every key on a favorite is nullable, including the Guid session ID. The contract
		/// therefore does not require an owner or a target, and the code that creates favorites
		/// must enforce a valid combination.
		/// </summary>
		Guid? SessionID { get; set; }
		int? ProductID { get; set; }
		Product Product { get; set; }
		int? CompanyID { get; set; }
		Company Company { get; set; }
		int? UserID { get; set; }
		User User { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IFile : IBase
	{
		string FileName { get; set; }
		/// <summary>
		/// FileData declares no key of its own and refers back through File, so the two form a
		/// one-to-one pair. IsStoredInDB marks a record whose bytes live in that row.
		/// </summary>
		bool IsStoredInDB { get; set; }
		FileData FileData { get; set; }
		/// <summary>
		/// These four lists are the reverse sides of the media records' file links, such as
		/// IImage.FullFile and IImage.ThumbFile. One File can therefore serve several media
		/// records.
		/// </summary>
		ICollection<Audio> FullAudioFiles { get; set; }
		ICollection<Audio> ClipAudioFiles { get; set; }
		ICollection<Image> FullImageFiles { get; set; }
		ICollection<Image> ThumbImageFiles { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IFileData : IBase
	{
		/// <summary>
		/// The whole content is held as one array, so reading a row loads the full file into
		/// memory.
		/// </summary>
		byte[] Bytes { get; set; }
		File File { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IGeneralAttribute : IHaveATypeBase<AttributeType>, INameableBase
	{
		bool IsFilter { get; set; }
		bool IsPredefined { get; set; }
		/// <summary>
		/// Nullable, unlike the other two flags, so unset is distinct from false and any test on it
		/// must handle null.
		/// </summary>
		bool? IsMarkup { get; set; }
		/// <summary>
		/// The values held by this attribute. IObjectAttributeValueBase rows point at one of them
		/// by AttributeValueID.
		/// </summary>
		ICollection<AttributeValue> AttributeValues { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IGroup : INameableBase
	{
		ICollection<UserGroup> UserGroups { get; set; }
		/// <summary>
		/// An optional single user kept apart from the members reached through UserGroups.
		/// </summary>
		int? UserID { get; set; }
		User User { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveAContactBase
	{
		/// <summary>
		/// ContactID is a plain int here, so the contact is required. IHaveANullableContactBase is
		/// the optional form.
		/// </summary>
		int ContactID { get; set; }
		Contact Contact { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveAContactWithSameIDBase : IBase
	{
		/// <summary>
		/// No ContactID is declared, unlike IHaveAContactBase, so through this contract the link
		/// can only be reached through the Contact navigation.
		/// </summary>
		Contact Contact { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveANullableContactBase
	{
		int? ContactID { get; set; }
		Contact Contact { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveANullableStatusBase
	{
		/// <summary>
		/// Split from the generic form so code can read or set StatusID on any entity by casting to
		/// this interface, without naming the status type.
		/// </summary>
		int? StatusID { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveANullableStatusBase<TStatus> : IHaveANullableStatusBase where TStatus : IStatusableBase
	{
		/// <summary>
		/// The constraint requires the status type to implement IStatusableBase. This interface
		/// adds only the typed navigation on top of the inherited StatusID.
		/// </summary>
		TStatus Status { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveANullableTypeBase
	{
		/// <summary>
		/// Non-generic key-only form. IHaveATypeBase below is the required counterpart, with a
		/// plain int TypeID.
		/// </summary>
		int? TypeID { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveANullableTypeBase<TType> : IHaveANullableTypeBase where TType : ITypableBase
	{
		/// <summary>
		/// TType must implement ITypableBase. DeviceType and LibraryType are used here as optional
		/// types.
		/// </summary>
		TType Type { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveAParentBase<TThis>
	{
		/// <summary>
		/// A null ParentID marks a root. Children lists the items whose Parent is this one, so a
		/// whole tree is walked by recursing into Children from each root.
		/// </summary>
		int? ParentID { get; set; }
		TThis Parent { get; set; }
		ICollection<TThis> Children { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveAStatusBase
	{
		/// <summary>
		/// A plain int, so every implementer carries a status. IEmailQueue uses it through
		/// IHaveAStatusBase&lt;EmailStatus&gt;.
		/// </summary>
		int StatusID { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveAStatusBase<TStatus> : IHaveAStatusBase where TStatus : IStatusableBase
	{
		TStatus Status { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveATypeBase
	{
		/// <summary>
		/// A plain int, so every implementer carries a type, for example IDeviceReading and
		/// IEmailQueue.
		/// </summary>
		int TypeID { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveATypeBase<TType> : IHaveATypeBase where TType : ITypableBase
	{
		TType Type { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveAttributeValuesBase<TAttribute> : IBase where TAttribute : IBase
	{
		/// <summary>
		/// TAttribute must itself implement IBase, so each attribute is a stored row of its own
		/// rather than a plain value. ICompanyCategory and ICompanyProduct use this form.
		/// </summary>
		ICollection<TAttribute> Attributes { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveAttributesBase<TAttribute> : IBase where TAttribute : IBase
	{
		/// <summary>
		/// Declares the same single member as IHaveAttributeValuesBase, with the same IBase
		/// constraint on TAttribute.
		/// </summary>
		ICollection<TAttribute> Attributes { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveJsonAttributesBase : IBase
	{		
		/// <summary>
		/// JsonAttributes is the stored text. SerializableAttributes has no setter, so through the
		/// interface it can be read or used but not replaced.
		/// </summary>
		string JsonAttributes { get; set; }
		Core.SerializableAttributesDictionary SerializableAttributes { get; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveNotesBase : IBase
	{
		/// <summary>
		/// Notes attached to the record. IManufacturer gains them through this base.
		/// </summary>
		ICollection<Note> Notes { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IHaveSeoBase : IBase
	{
		/// <summary>
		/// Five free strings with no format or length set by the contract.
		/// </summary>
		string SeoKeywords { get; set; }
		string SeoUrl { get; set; }
		string SeoMetaData { get; set; }
		string SeoDescription { get; set; }
		string SeoPageTitle { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IImage : IBase
	{
		int FormatID { get; set; }
		/// <summary>
		/// All four sizes are nullable, so an unknown dimension reads as null rather than 0.
		/// </summary>
		int? FullHeight { get; set; }
		int? FullWidth { get; set; }
		int? ThumbHeight { get; set; }
		int? ThumbWidth { get; set; }
		Library Library { get; set; }
		/// <summary>
		/// Both file keys are plain ints, so an image needs a full file and a thumbnail file.
		/// IFile's FullImageFiles and ThumbImageFiles are the reverse lists.
		/// </summary>
		int FullFileID { get; set; }
		File FullFile { get; set; }
		int ThumbFileID { get; set; }
		File ThumbFile { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IInterRegion : IBase
	{		[System.ComponentModel.DataAnnotations.StringLength(100)]
		string Notes { get; set; }
		/// <summary>
		/// Both links point at Region, so a single row relates one region to another. The pair is
		/// ordered: Key A with Relation B is a different row from Key B with Relation A.
		/// </summary>
		int KeyRegionID { get; set; }
		Region KeyRegion { get; set; }
		int RelationRegionID { get; set; }
		Region RelationRegion { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IInventory : IBase
	{
		/// <summary>
		/// A decimal, so fractional quantities can be stored.
		/// </summary>
		decimal Quantity { get; set; }
		int? InventoryLocationSectionID { get; set; }
		InventoryLocationSection InventoryLocationSection { get; set; }
		int ProductID { get; set; }
		Product Product { get; set; }
		/// <summary>
		/// Purchase and sales order items are both optional, so a row can trace back to either,
		/// both or neither. The only required link is ProductID.
		/// </summary>
		int? PurchaseOrderItemID { get; set; }
		PurchaseOrderItem PurchaseOrderItem { get; set; }
		int? SalesOrderItemID { get; set; }
		SalesOrderItem SalesOrderItem { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IInventoryLocation : IContactableBase
	{
		/// <summary>
		/// The address is optional. Sections lists the InventoryLocationSection rows that
		/// IInventory rows point at.
		/// </summary>
		int? AddressID { get; set; }
		Address Address { get; set; }
		ICollection<InventoryLocationSection> Sections { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface ILibrary : IHaveANullableTypeBase<LibraryType>, INameableBase
	{
		string SeoName { get; set; }
		string Caption { get; set; }
		int? SortOrder { get; set; }
		string Author { get; set; }
		DateTime? MediaDate { get; set; }
		string Copyright { get; set; }
		string Location { get; set; }
		/// <summary>
		/// Each media kind is a single navigation, so a library entry carries at most one Audio,
		/// Document, Image and Video.
		/// </summary>
		Audio Audio { get; set; }
		Document Document { get; set; }
		Image Image { get; set; }
		Video Video { get; set; }
		/// <summary>
		/// Reverse lists showing where this entry is used. One library item can back many category,
		/// product and company images and many employees.
		/// </summary>
		ICollection<CategoryImage> CategoryImages { get; set; }
		ICollection<ProductImage> ProductImages { get; set; }
		ICollection<CompanyImage> CompanyImages { get; set; }
		ICollection<Employee> Employees { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IManufacturer : IContactableBase, IHaveNotesBase
	{
		int? AddressID { get; set; }
		Address Address { get; set; }
		/// <summary>
		/// Reverse sides of IManufacturerProduct and of the vendor links.
		/// </summary>
		ICollection<ManufacturerProduct> ManufacturerProducts { get; set; }
		ICollection<VendorManufacturer> VendorManufacturers { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IManufacturerProduct : IBase
	{
		/// <summary>
		/// A join row with two required keys. For example, a product made by two manufacturers has
		/// two rows here.
		/// </summary>
		int ProductID { get; set; }
		Product Product { get; set; }
		int ManufacturerID { get; set; }
		Manufacturer Manufacturer { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface INameableBase : IBase
	{
		/// <summary>
		/// Base for every named record. Both values are free strings, and null is not ruled out by
		/// the contract.
		/// </summary>
		string Name { get; set; }
		string Description { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface INoteType : ITypableBase
	{
		/// <summary>
		/// Two independent flags, so a note type can be public, customer, both or neither.
		/// </summary>
		bool IsPublic { get; set; }
		bool IsCustomer { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface INotification : IBase
	{
		string DisplayName { get; set; }
		string MonitorInstance { get; set; }
		string MessageTemplate { get; set; }
		/// <summary>
		/// A bare nullable int with no navigation property, so the model links it to no stored
		/// message.
		/// </summary>
		int? LastMessage { get; set; }
		/// <summary>
		/// Nullable, so a notification with no schedule reads null here.
		/// </summary>
		DateTime? ScheduledDateTime { get; set; }
		string WorkflowInstance { get; set; }
		int? ActionCodeMask { get; set; }
		string Filter { get; set; }
		string DistributionList { get; set; }
		int? UserID { get; set; }
		User User { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface INotificationAction : IBase
	{
		/// <summary>
		/// All three values are free strings. No key links an action to
		/// INotificationMessage.ActionID.
		/// </summary>
		string SystemMessage { get; set; }
		string DisplayName { get; set; }
		string ActionType { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface INotificationMessage : IBase
	{
		string Message { get; set; }
		string WorkflowInstance { get; set; }
		/// <summary>
		/// ActionID and EntityID are bare ints with no navigation properties. Only Account and User
		/// are real links, and both are optional.
		/// </summary>
		int? ActionID { get; set; }
		int? EntityID { get; set; }
		int? AccountID { get; set; }
		Account Account { get; set; }
		int? UserID { get; set; }
		User User { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IObjectAttributeBase : IBase
	{
		int? SortOrder { get; set; }
		/// <summary>
		/// Value is free text for the given attribute. This differs from IObjectAttributeValueBase,
		/// which points at a stored AttributeValue instead.
		/// </summary>
		string Value { get; set; }
		int AttributeID { get; set; }
		GeneralAttribute Attribute { get; set; }
		/// <summary>
		/// In this non-generic form the master is known only by its ID. The generic form adds the
		/// typed Master navigation.
		/// </summary>
		int MasterID { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IObjectAttributeBase<TMasterEntity> : IObjectAttributeBase
	{
		TMasterEntity Master { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IObjectAttributeValueBase<TMasterEntity> : IBase
	{
		int? SortOrder { get; set; }
		/// <summary>
		/// Points at one stored AttributeValue rather than holding text. This is the form for
		/// choices taken from a GeneralAttribute's AttributeValues.
		/// </summary>
		int AttributeValueID { get; set; }
		AttributeValue AttributeValue { get; set; }
		int MasterID { get; set; }
		TMasterEntity Master { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IObjectDiscountBase<TMasterEntity> : IBase
	{
		/// <summary>
		/// Generic form of a discount join. The target entity type is the type argument, and
		/// MasterID is its key.
		/// </summary>
		int DiscountID { get; set; }
		Discount Discount { get; set; }
		int MasterID { get; set; }
		TMasterEntity Master { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IObjectNoteBase<TMasterEntity> : IBase
	{
		/// <summary>
		/// Only the link to the master record is declared here.
		/// </summary>
		int MasterID { get; set; }
		TMasterEntity Master { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IOpportunity : IBase
	{
		string StageName { get; set; }
		/// <summary>
		/// A free string, unlike the ITypableBase types used elsewhere, so no lookup table backs
		/// it.
		/// </summary>
		string Type { get; set; }
		string DeliveryInstructions { get; set; }
		string PurchaseOrder { get; set; }
		DateTime? CloseDate { get; set; }
		/// <summary>
		/// Both probabilities are nullable decimals, and no range is set by the contract.
		/// </summary>
		decimal? ProbabilityOfClose { get; set; }
		decimal? ProbabilityOfWin { get; set; }
		/// <summary>
		/// AccountID is the only required link.
		/// </summary>
		int AccountID { get; set; }
		Account Account { get; set; }
		/// <summary>
		/// Three separate nullable keys point at Contact, so one contact can fill several roles on
		/// the same opportunity.
		/// </summary>
		int? PrimaryContactID { get; set; }
		Contact PrimaryContact { get; set; }
		int? ClientProjectContactID { get; set; }
		Contact ClientProjectContact { get; set; }
		int? OFTDeliveryContactID { get; set; }
		Contact OFTDeliveryContact { get; set; }
	}
	/// <summary>
	/// These classes allow for easy interface implementation by clients including Entity Models
	/// </summary>
	/// <filterpriority>2</filterpriority>
	public partial interface IPackage : INameableBase
	{
		/// <summary>
		/// Dimensions and weight are decimals with no unit stated. Every package must agree on the
		/// units used.
		/// </summary>
		decimal Width { get; set; }
		decimal Depth { get; set; }
		decimal Height { get; set; }
		decimal Weight { get; set; }
		bool IsCustom { get; set; }
	}
}
