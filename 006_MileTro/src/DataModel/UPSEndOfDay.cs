/*
 * Holds one carrier shipment record as an Entity Framework entity, with one property per table
 * column and no logic of its own. A shared header comes first: identity key, custom key, created
 * and updated dates, and an active flag. Only the header carries indexes and length limits. The
 * remaining properties are plain text columns for each party's address, the customs and export
 * paperwork, goods lines, package details and shipment totals. Values reach the database only when
 * a context holding the entity saves changes, so the header rules below are checked then, not when
 * a property is set.
 */
namespace MileTro.DataModel
{
	/// <summary>
	/// The table name is given in full here rather than taken from the class name, so renaming the
	/// class leaves the mapped table unchanged.
	/// </summary>
	[System.ComponentModel.DataAnnotations.Schema.Table( "Shipping.UPSEndOfDay" )]
	public class UPSEndOfDay : Interfaces.DataModel.IUPSEndOfDay
	{
		/// <summary>
		/// The database assigns ID on insert, so any value set beforehand is not sent. Entity
		/// Framework writes the generated value back into this property after a successful save, so
		/// a new entity reads 0 until then.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated( System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		/// <summary>
		/// The 128 limit keeps the column bounded so that it can carry the index below, because an
		/// unbounded string column cannot be an index key in SQL Server. Entity Framework
		/// validation rejects a longer value on save, so a 129-character key fails the whole
		/// SaveChanges. The index is not unique, so two rows may share a key, and null is allowed.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength( 128 )]
		[StringIsUnicode( false )]
		[System.ComponentModel.DataAnnotations.Schema.Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// smalldatetime keeps whole minutes only and spans 1900-01-01 through 2079-06-06. A time
		/// of 10:15:29.998 is stored as 10:15, and 10:15:30 is stored as 10:16, so a value read
		/// back can differ from the one saved. The property is not nullable, so a new entity left
		/// at default(DateTime), year 1, falls outside that range and the insert fails; set it
		/// before the first save.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.Column( TypeName = "smalldatetime" )]
		public System.DateTime CreatedDate { get; set; }

		/// <summary>
		/// This has the same minute precision and range as CreatedDate, but it is nullable, so an
		/// unset value is stored as NULL instead of failing. The index lets rows be filtered or
		/// ordered by this date.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.Column( TypeName = "smalldatetime" )]
		[System.ComponentModel.DataAnnotations.Schema.Index]
		[DontMapListing]
		public System.DateTime? UpdatedDate { get; set; }

		/// <summary>
		/// A new entity starts with Active false, the bool default, so it is saved as inactive
		/// unless this is set. The column is not nullable.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.Index]
		public bool Active { get; set; }

		/// <summary>
		/// From here on, the string properties have no length attribute, so by convention each maps
		/// to an unbounded nullable column. None of them can be indexed, and no length check runs
		/// on save.
		/// </summary>
		public string ShipToEmailAddress { get; set; }
		public string ThirdPartyReceiverPostalCode { get; set; }
		public string ShipToCustomerID { get; set; }
		public string ShipToCompanyorName { get; set; }
		public string ShipToAttention { get; set; }
		public string ShipToAddress1 { get; set; }
		public string ShipToAddress2 { get; set; }
		public string ShipToAddress3 { get; set; }
		public string ShipToCountryTerritory { get; set; }
		public string ShipToPostalCode { get; set; }
		public string ShipToCityorTown { get; set; }
		public string ShipToStateProvinceCounty { get; set; }
		public string ShipToTelephone { get; set; }
		public string ShipToFaxNumber { get; set; }
		public string ShipToReceiverUPSAccountNumber { get; set; }
		public string ShipToResidentialIndicator { get; set; }
		public string ShipFromCompanyorName { get; set; }
		public string ShipFromAddress1 { get; set; }
		public string ShipFromAttention { get; set; }
		public string ShipFromAddress2 { get; set; }
		public string ShipFromAddress3 { get; set; }
		public string ShipFromCountryTerritory { get; set; }
		public string ShipFromPostalCode { get; set; }
		public string ShipFromCityorTown { get; set; }
		public string ShipFromStateProvinceCounty { get; set; }
		public string ShipFromTelephone { get; set; }
		public string ShipFromFaxNumber { get; set; }
		public string ShipFromEmailAddress { get; set; }
		public string ShipFromUPSAccountNumber { get; set; }
		public string ThirdPartyCustomerID { get; set; }
		public string ThirdPartyCompanyorName { get; set; }
		public string ThirdPartyAttention { get; set; }
		public string ThirdPartyAddress1 { get; set; }
		public string ThirdPartyAddress2 { get; set; }
		public string ThirdPartyAddress3 { get; set; }
		public string ThirdPartyCountryTerritory { get; set; }
		public string ThirdPartyCityorTown { get; set; }
		public string ThirdPartyStateProvinceCounty { get; set; }
		public string ThirdPartyTelephone { get; set; }
		public string ThirdPartyFaxNumber { get; set; }
		public string ThirdPartyUPSAccountNumber { get; set; }
		public string InternationalDocumentationInvoiceImporterSameAsShipTo { get; set; }
		public string InternationalDocumentationInvoiceTermsOfSale { get; set; }
		public string InternationalDocumentationInvoiceReasonForExport { get; set; }
		public string InternationalDocumentationInvoiceDeclarationStatement { get; set; }
		public string InternationalDocumentationInvoiceAdditionalComments { get; set; }
		/// <summary>
		/// Money amounts in this group are kept as text, so the database cannot sum, compare or
		/// sort them numerically. As strings, 9.5 sorts after 10.00, and any arithmetic needs
		/// parsing first.
		/// </summary>
		public string InternationalDocumentationInvoiceLineTotal { get; set; }
		public string InternationalDocumentationTotalInvoiceAmount { get; set; }
		public string InternationalDocumentationCustomsValueTotal { get; set; }
		public string InternationalDocumentationDutiescost { get; set; }
		public string InternationalDocumentationTaxesandFeescost { get; set; }
		public string InternationalDocumentationTotalDutiesandTaxes { get; set; }
		public string GoodsPartNumber { get; set; }
		public string GoodsDescriptionOfGood { get; set; }
		public string GoodsInvNAFTACN22TariffCode { get; set; }
		public string GoodsDDTCQuantity { get; set; }
		public string GoodsDDTCUnitofMeasure { get; set; }
		public string ImporterCustomerID { get; set; }
		public string ImporterCompanyorName { get; set; }
		public string ImporterAttention { get; set; }
		public string ImporterAddress1 { get; set; }
		public string ImporterAddress2 { get; set; }
		public string ImporterAddress3 { get; set; }
		public string ImporterCountryTerritory { get; set; }
		public string ImporterCityorTown { get; set; }
		public string ImporterStateProvinceCounty { get; set; }
		public string ImporterPostalCode { get; set; }
		public string ImporterTelephone { get; set; }
		public string ImporterUPSAccountNumber { get; set; }
		public string UltimateConsigneeCustomerID { get; set; }
		public string UltimateConsigneeCompanyorName { get; set; }
		public string UltimateConsigneeAttention { get; set; }
		public string UltimateConsigneeAddress1 { get; set; }
		public string UltimateConsigneeAddress2 { get; set; }
		public string UltimateConsigneeAddress3 { get; set; }
		public string UltimateConsigneeCountryTerritory { get; set; }
		public string UltimateConsigneeCityorTown { get; set; }
		public string UltimateConsigneeStateProvinceCounty { get; set; }
		public string UltimateConsigneePostalCode { get; set; }
		public string UltimateConsigneeTelephone { get; set; }
		public string UltimateConsigneeTaxIDNumber { get; set; }
		public string ProducerCustomerID { get; set; }
		public string ProducerCompanyorName { get; set; }
		public string ProducerAttention { get; set; }
		public string ProducerAddress1 { get; set; }
		public string ProducerAddress2 { get; set; }
		public string ProducerAddress3 { get; set; }
		public string ProducerCountryTerritory { get; set; }
		public string ProducerCityorTown { get; set; }
		public string ProducerStateProvinceCounty { get; set; }
		public string ProducerPostalCode { get; set; }
		public string ProducerTelephone { get; set; }
		public string ProducerTaxIDNumber { get; set; }
		public string GoodsInvNAFTACOCN22CountryTerritoryOfOrigin { get; set; }
		public string GoodsInvoiceCN22Units { get; set; }
		public string GoodsInvoiceCN22UnitOfMeasure { get; set; }
		public string GoodsInvoiceSEDCN22UnitPrice { get; set; }
		public string GoodsCurrencyCode { get; set; }
		/// <summary>
		/// Weights, quantities and prices in the goods block are also text, so 2.0 and 2 are
		/// different stored values and compare unequal.
		/// </summary>
		public string GoodsInvoiceNetWeight { get; set; }
		public string GoodsSEDCOGrossWeight { get; set; }
		public string GoodsSEDCOLBSorKgs { get; set; }
		public string GoodsSEDPrintGoodOnSED { get; set; }
		public string GoodsInvoiceSEDCOMarksAndNumbers { get; set; }
		public string GoodsSEDScheduleBNumber { get; set; }
		public string GoodsSEDScheduleBUnits1 { get; set; }
		public string GoodsSEDScheduleBUnits2 { get; set; }
		public string GoodsSEDUnitofMeasure1 { get; set; }
		public string GoodsSEDUnitofMeasure2 { get; set; }
		public string GoodsSEDECCN { get; set; }
		public string GoodsDFM { get; set; }
		public string GoodsSEDException { get; set; }
		public string GoodsSEDLicenseNumber { get; set; }
		/// <summary>
		/// Dates in this block are plain strings, not date columns, so no range or format is
		/// enforced, and filtering by them means string comparison.
		/// </summary>
		public string GoodsSEDLicenseExpirationDate { get; set; }
		public string GoodsSEDExportCode { get; set; }
		public string GoodsDDTCRegistrationNumber { get; set; }
		public string GoodsDDTCSignificantMilitaryEquipmentIndicator { get; set; }
		public string GoodsDDTCEligiblePartyCertificationIndicator { get; set; }
		public string GoodsDDTCUSMLCategoryCode { get; set; }
		public string GoodsDDTCLicenseLineNumber { get; set; }
		public string GoodsNAFTAPrintGoodOnNAFTA { get; set; }
		public string GoodsNAFTAPreferenceCriterion { get; set; }
		public string GoodsNAFTAProducer { get; set; }
		public string GoodsNAFTAMultipleCountriesTerritoriesofOrigin { get; set; }
		public string GoodsNAFTANetCostMethod { get; set; }
		public string GoodsNAFTANetCostPeriodStartDate { get; set; }
		public string GoodsNAFTANetCostPeriodEndDate { get; set; }
		public string GoodsCOPrintGoodOnCO { get; set; }
		public string GoodsCONumberOfPackagesContainingGood { get; set; }
		public string GoodsSLIPrintGoodOnSLI { get; set; }
		public string InternationalDocumentationInvoiceCN22CurrencyCode { get; set; }
		public string InternationalDocumentationInvoiceDiscount { get; set; }
		public string InternationalDocumentationInvoiceChargesFreight { get; set; }
		public string InternationalDocumentationInvoiceChargesInsurance { get; set; }
		public string InternationalDocumentationInvoiceChargesOther { get; set; }
		public string InternationalDocumentationCustomsValueCurrencyCode { get; set; }
		public string InternationalDocumentationCustomsValueOrigin { get; set; }
		public string InternationalDocumentationSEDCode { get; set; }
		public string InternationalDocumentationSEDPartiesToTransaction { get; set; }
		public string InternationalDocumentationSEDUltimateConsigneeSameAsShipTo { get; set; }
		public string InternationalDocumentationSEDCountryTerritoryOfUltimateDestination { get; set; }
		public string InternationalDocumentationSEDAESTransactionNumber { get; set; }
		public string InternationalDocumentationSEDAESTransactionNumberType { get; set; }
		public string InternationalDocumentationSEDRoutedTransaction { get; set; }
		public string InternationalDocumentationSEDCurrencyConversion { get; set; }
		public string InternationalDocumentationCOUPSPrepareCO { get; set; }
		public string InternationalDocumentationCOOwnerOrAgent { get; set; }
		public string InternationalDocumentationNAFTAProducer { get; set; }
		public string InternationalDocumentationNAFTABlanketPeriodStart { get; set; }
		public string InternationalDocumentationNAFTABlanketPeriodEnd { get; set; }
		public string InternationalDocumentationMovementReferenceNumberMRN { get; set; }
		public string InternationalDocumentationCN22GoodsType { get; set; }
		public string InternationalDocumentationCN22GoodsTypeOtherDescription { get; set; }
		public string InternationalDocumentationRequestDutiesandTaxes { get; set; }
		public string InternationalDocumentationVATcost { get; set; }
		public string ThirdPartyReceiverCustomerID { get; set; }
		public string ThirdPartyReceiverCompanyorName { get; set; }
		public string ThirdPartyReceiverAttention { get; set; }
		public string ThirdPartyReceiverAddress1 { get; set; }
		public string ThirdPartyReceiverAddress2 { get; set; }
		public string ThirdPartyReceiverAddress3 { get; set; }
		public string ThirdPartyReceiverCountryTerritory { get; set; }
		public string PackageUSPSWeight { get; set; }
		public string ThirdPartyReceiverCityorTown { get; set; }
		public string ThirdPartyReceiverStateProvinceCounty { get; set; }
		public string ThirdPartyReceiverTelephone { get; set; }
		public string ThirdPartyReceiverFaxNumber { get; set; }
		public string ThirdPartyReceiverUPSAccountNumber { get; set; }
		/// <summary>
		/// Indicator and option fields are free text rather than bool, so any value is accepted,
		/// including an empty string or null, and callers must agree on the spelling.
		/// </summary>
		public string PackageVoidIndicator { get; set; }
		public string PackagePackageReferenceCharge { get; set; }
		public string PackagePackagePublishedCharge { get; set; }
		public string PackagePackageType { get; set; }
		public string PackageWeight { get; set; }
		public string PackageDeliveryConfirmationNegotiatedRatesCharge { get; set; }
		public string PackageNonmachinableNegotiatedRatesCharge { get; set; }
		public string PackageNonDDUNegotiatedRatesCharge { get; set; }
		public string PackageTrackingNumber { get; set; }
		public string PackageLargePackageIndicator { get; set; }
		public string PackageReference1 { get; set; }
		public string PackageReference2 { get; set; }
		public string PackageAdditionalHandlingOption { get; set; }
		/// <summary>
		/// This is the only numeric charge in the record. Entity Framework maps decimal to
		/// decimal(18,2) by default, so a value such as 12.345 cannot keep its third decimal place.
		/// Null is stored as NULL, and every other charge nearby remains text.
		/// </summary>
		public decimal? PackagePackageNegotiatedRatesCharge { get; set; }
		public string PackageAdditionalHandlingNegotiatedRatesCharge { get; set; }
		public string PackageDeliveryConfirmationSignatureRequired { get; set; }
		public string PackageDeclaredValueOption { get; set; }
		public string PackageDeclaredValueShipperPaid { get; set; }
		public string PackageDeclaredValueAmount { get; set; }
		public string PackageDeliveryConfirmationOption { get; set; }
		public string PackageDeliveryConfirmationReferenceCharge { get; set; }
		public string PackageMerchandiseDescriptionforPackage { get; set; }
		/// <summary>
		/// Dimensions are text, so any size check or volume calculation must first parse length,
		/// width and height.
		/// </summary>
		public string PackageLength { get; set; }
		public string PackageWidth { get; set; }
		public string PackageHeight { get; set; }
		/// <summary>
		/// ShipmentID is unbounded text with no index, and nothing in the class links rows that
		/// share it.
		/// </summary>
		public string ShipmentInformationServiceType { get; set; }
		public string ShipmentInformationPageNumber { get; set; }
		public string ShipmentInformationShipmentID { get; set; }
		public string ShipmentInformationActualWeight { get; set; }
		public string ShipmentInformationDimensionalWeight { get; set; }
		public string ShipmentInformationBillableWeight { get; set; }
		public string ShipmentInformationBillTransportationTo { get; set; }
		public string ShipmentInformationBillDutyandTaxTo { get; set; }
		public string ShipmentInformationTransitTime { get; set; }
		public string ShipmentInformationSaturdayDeliveryNegotiatedRatesCharge { get; set; }
		public string ShipmentInformationNumberofPackages { get; set; }
		public string ShipmentInformationSaturdayPickupOption { get; set; }
		/// <summary>
		/// Like the other dates in this block, the collection date is stored as text, so the
		/// smalldatetime rules of the header do not apply to it.
		/// </summary>
		public string ShipmentInformationCollectiondate { get; set; }
	}
}
