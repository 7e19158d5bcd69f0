namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IUPSEndOfDay : IBase
	{
		/// <summary>
		/// Gets or sets the ship to email address.
		/// </summary>
		/// <value>
		/// The ship to email address.
		/// </value>
		string ShipToEmailAddress { get; set; }

		/// <summary>
		/// Gets or sets the third party receiver postal code.
		/// </summary>
		/// <value>
		/// The third party receiver postal code.
		/// </value>
		string ThirdPartyReceiverPostalCode { get; set; }

		/// <summary>
		/// Gets or sets the ship to customer identifier.
		/// </summary>
		/// <value>
		/// The ship to customer identifier.
		/// </value>
		string ShipToCustomerID { get; set; }

		/// <summary>
		/// Gets or sets the name of the ship to companyor.
		/// </summary>
		/// <value>
		/// The name of the ship to companyor.
		/// </value>
		string ShipToCompanyorName { get; set; }

		/// <summary>
		/// Gets or sets the ship to attention.
		/// </summary>
		/// <value>
		/// The ship to attention.
		/// </value>
		string ShipToAttention { get; set; }

		/// <summary>
		/// Gets or sets the ship to address1.
		/// </summary>
		/// <value>
		/// The ship to address1.
		/// </value>
		string ShipToAddress1 { get; set; }

		/// <summary>
		/// Gets or sets the ship to address2.
		/// </summary>
		/// <value>
		/// The ship to address2.
		/// </value>
		string ShipToAddress2 { get; set; }

		/// <summary>
		/// Gets or sets the ship to address3.
		/// </summary>
		/// <value>
		/// The ship to address3.
		/// </value>
		string ShipToAddress3 { get; set; }

		/// <summary>
		/// Gets or sets the ship to country territory.
		/// </summary>
		/// <value>
		/// The ship to country territory.
		/// </value>
		string ShipToCountryTerritory { get; set; }

		/// <summary>
		/// Gets or sets the ship to postal code.
		/// </summary>
		/// <value>
		/// The ship to postal code.
		/// </value>
		string ShipToPostalCode { get; set; }

		/// <summary>
		/// Gets or sets the ship to city or town.
		/// </summary>
		/// <value>
		/// The ship to city or town.
		/// </value>
		string ShipToCityorTown { get; set; }

		/// <summary>
		/// Gets or sets the ship to state province county.
		/// </summary>
		/// <value>
		/// The ship to state province county.
		/// </value>
		string ShipToStateProvinceCounty { get; set; }

		/// <summary>
		/// Gets or sets the ship to telephone.
		/// </summary>
		/// <value>
		/// The ship to telephone.
		/// </value>
		string ShipToTelephone { get; set; }

		/// <summary>
		/// Gets or sets the ship to fax number.
		/// </summary>
		/// <value>
		/// The ship to fax number.
		/// </value>
		string ShipToFaxNumber { get; set; }

		/// <summary>
		/// Gets or sets the ship to receiver UPS account number.
		/// </summary>
		/// <value>
		/// The ship to receiver UPS account number.
		/// </value>
		string ShipToReceiverUPSAccountNumber { get; set; }

		/// <summary>
		/// Gets or sets the ship to residential indicator.
		/// </summary>
		/// <value>
		/// The ship to residential indicator.
		/// </value>
		string ShipToResidentialIndicator { get; set; }

		/// <summary>
		/// Gets or sets the name of the ship from companyor.
		/// </summary>
		/// <value>
		/// The name of the ship from companyor.
		/// </value>
		string ShipFromCompanyorName { get; set; }

		/// <summary>
		/// Gets or sets the ship from address1.
		/// </summary>
		/// <value>
		/// The ship from address1.
		/// </value>
		string ShipFromAddress1 { get; set; }

		/// <summary>
		/// Gets or sets the ship from attention.
		/// </summary>
		/// <value>
		/// The ship from attention.
		/// </value>
		string ShipFromAttention { get; set; }

		/// <summary>
		/// Gets or sets the ship from address2.
		/// </summary>
		/// <value>
		/// The ship from address2.
		/// </value>
		string ShipFromAddress2 { get; set; }

		/// <summary>
		/// Gets or sets the ship from address3.
		/// </summary>
		/// <value>
		/// The ship from address3.
		/// </value>
		string ShipFromAddress3 { get; set; }

		/// <summary>
		/// Gets or sets the ship from country territory.
		/// </summary>
		/// <value>
		/// The ship from country territory.
		/// </value>
		string ShipFromCountryTerritory { get; set; }

		/// <summary>
		/// Gets or sets the ship from postal code.
		/// </summary>
		/// <value>
		/// The ship from postal code.
		/// </value>
		string ShipFromPostalCode { get; set; }

		/// <summary>
		/// Gets or sets the ship from city or town.
		/// </summary>
		/// <value>
		/// The ship from city or town.
		/// </value>
		string ShipFromCityorTown { get; set; }

		/// <summary>
		/// Gets or sets the ship from state province county.
		/// </summary>
		/// <value>
		/// The ship from state province county.
		/// </value>
		string ShipFromStateProvinceCounty { get; set; }

		/// <summary>
		/// Gets or sets the ship from telephone.
		/// </summary>
		/// <value>
		/// The ship from telephone.
		/// </value>
		string ShipFromTelephone { get; set; }

		/// <summary>
		/// Gets or sets the ship from fax number.
		/// </summary>
		/// <value>
		/// The ship from fax number.
		/// </value>
		string ShipFromFaxNumber { get; set; }

		/// <summary>
		/// Gets or sets the ship from email address.
		/// </summary>
		/// <value>
		/// The ship from email address.
		/// </value>
		string ShipFromEmailAddress { get; set; }

		/// <summary>
		/// Gets or sets the ship from UPS account number.
		/// </summary>
		/// <value>
		/// The ship from UPS account number.
		/// </value>
		string ShipFromUPSAccountNumber { get; set; }

		/// <summary>
		/// Gets or sets the third party customer identifier.
		/// </summary>
		/// <value>
		/// The third party customer identifier.
		/// </value>
		string ThirdPartyCustomerID { get; set; }

		/// <summary>
		/// Gets or sets the name of the third party companyor.
		/// </summary>
		/// <value>
		/// The name of the third party companyor.
		/// </value>
		string ThirdPartyCompanyorName { get; set; }

		/// <summary>
		/// Gets or sets the third party attention.
		/// </summary>
		/// <value>
		/// The third party attention.
		/// </value>
		string ThirdPartyAttention { get; set; }

		/// <summary>
		/// Gets or sets the third party address1.
		/// </summary>
		/// <value>
		/// The third party address1.
		/// </value>
		string ThirdPartyAddress1 { get; set; }

		/// <summary>
		/// Gets or sets the third party address2.
		/// </summary>
		/// <value>
		/// The third party address2.
		/// </value>
		string ThirdPartyAddress2 { get; set; }

		/// <summary>
		/// Gets or sets the third party address3.
		/// </summary>
		/// <value>
		/// The third party address3.
		/// </value>
		string ThirdPartyAddress3 { get; set; }

		/// <summary>
		/// Gets or sets the third party country territory.
		/// </summary>
		/// <value>
		/// The third party country territory.
		/// </value>
		string ThirdPartyCountryTerritory { get; set; }

		/// <summary>
		/// Gets or sets the third party city or town.
		/// </summary>
		/// <value>
		/// The third party city or town.
		/// </value>
		string ThirdPartyCityorTown { get; set; }

		/// <summary>
		/// Gets or sets the third party state province county.
		/// </summary>
		/// <value>
		/// The third party state province county.
		/// </value>
		string ThirdPartyStateProvinceCounty { get; set; }

		/// <summary>
		/// Gets or sets the third party telephone.
		/// </summary>
		/// <value>
		/// The third party telephone.
		/// </value>
		string ThirdPartyTelephone { get; set; }

		/// <summary>
		/// Gets or sets the third party fax number.
		/// </summary>
		/// <value>
		/// The third party fax number.
		/// </value>
		string ThirdPartyFaxNumber { get; set; }

		/// <summary>
		/// Gets or sets the third party UPS account number.
		/// </summary>
		/// <value>
		/// The third party UPS account number.
		/// </value>
		string ThirdPartyUPSAccountNumber { get; set; }

		/// <summary>
		/// Gets or sets the international documentation invoice importer same as ship to.
		/// </summary>
		/// <value>
		/// The international documentation invoice importer same as ship to.
		/// </value>
		string InternationalDocumentationInvoiceImporterSameAsShipTo { get; set; }

		/// <summary>
		/// Gets or sets the international documentation invoice terms of sale.
		/// </summary>
		/// <value>
		/// The international documentation invoice terms of sale.
		/// </value>
		string InternationalDocumentationInvoiceTermsOfSale { get; set; }

		/// <summary>
		/// Gets or sets the international documentation invoice reason for export.
		/// </summary>
		/// <value>
		/// The international documentation invoice reason for export.
		/// </value>
		string InternationalDocumentationInvoiceReasonForExport { get; set; }

		/// <summary>
		/// Gets or sets the international documentation invoice declaration statement.
		/// </summary>
		/// <value>
		/// The international documentation invoice declaration statement.
		/// </value>
		string InternationalDocumentationInvoiceDeclarationStatement { get; set; }

		/// <summary>
		/// Gets or sets the international documentation invoice additional comments.
		/// </summary>
		/// <value>
		/// The international documentation invoice additional comments.
		/// </value>
		string InternationalDocumentationInvoiceAdditionalComments { get; set; }

		/// <summary>
		/// Gets or sets the international documentation invoice line total.
		/// </summary>
		/// <value>
		/// The international documentation invoice line total.
		/// </value>
		string InternationalDocumentationInvoiceLineTotal { get; set; }

		/// <summary>
		/// Gets or sets the international documentation total invoice amount.
		/// </summary>
		/// <value>
		/// The international documentation total invoice amount.
		/// </value>
		string InternationalDocumentationTotalInvoiceAmount { get; set; }

		/// <summary>
		/// Gets or sets the international documentation customs value total.
		/// </summary>
		/// <value>
		/// The international documentation customs value total.
		/// </value>
		string InternationalDocumentationCustomsValueTotal { get; set; }

		/// <summary>
		/// Gets or sets the international documentationdutiescost.
		/// </summary>
		/// <value>
		/// The international documentationdutiescost.
		/// </value>
		string InternationalDocumentationDutiescost { get; set; }

		/// <summary>
		/// Gets or sets the international documentation taxesandFeescost.
		/// </summary>
		/// <value>
		/// The international documentation taxesandFeescost.
		/// </value>
		string InternationalDocumentationTaxesandFeescost { get; set; }

		/// <summary>
		/// Gets or sets the international documentation total duties and taxes.
		/// </summary>
		/// <value>
		/// The international documentation total duties and taxes.
		/// </value>
		string InternationalDocumentationTotalDutiesandTaxes { get; set; }

		/// <summary>
		/// Gets or sets the goods part number.
		/// </summary>
		/// <value>
		/// The goods part number.
		/// </value>
		string GoodsPartNumber { get; set; }

		/// <summary>
		/// Gets or sets the goods description of good.
		/// </summary>
		/// <value>
		/// The goods description of good.
		/// </value>
		string GoodsDescriptionOfGood { get; set; }

		/// <summary>
		/// Gets or sets the goods inv naftacn22 tariff code.
		/// </summary>
		/// <value>
		/// The goods inv naftacn22 tariff code.
		/// </value>
		string GoodsInvNAFTACN22TariffCode { get; set; }

		/// <summary>
		/// Gets or sets the goods ddtc quantity.
		/// </summary>
		/// <value>
		/// The goods ddtc quantity.
		/// </value>
		string GoodsDDTCQuantity { get; set; }

		/// <summary>
		/// Gets or sets the goods ddtc unit of measure.
		/// </summary>
		/// <value>
		/// The goods ddtc unit of measure.
		/// </value>
		string GoodsDDTCUnitofMeasure { get; set; }

		/// <summary>
		/// Gets or sets the importer customer identifier.
		/// </summary>
		/// <value>
		/// The importer customer identifier.
		/// </value>
		string ImporterCustomerID { get; set; }

		/// <summary>
		/// Gets or sets the name of the importer companyor.
		/// </summary>
		/// <value>
		/// The name of the importer companyor.
		/// </value>
		string ImporterCompanyorName { get; set; }

		/// <summary>
		/// Gets or sets the importer attention.
		/// </summary>
		/// <value>
		/// The importer attention.
		/// </value>
		string ImporterAttention { get; set; }

		/// <summary>
		/// Gets or sets the importer address1.
		/// </summary>
		/// <value>
		/// The importer address1.
		/// </value>
		string ImporterAddress1 { get; set; }

		/// <summary>
		/// Gets or sets the importer address2.
		/// </summary>
		/// <value>
		/// The importer address2.
		/// </value>
		string ImporterAddress2 { get; set; }

		/// <summary>
		/// Gets or sets the importer address3.
		/// </summary>
		/// <value>
		/// The importer address3.
		/// </value>
		string ImporterAddress3 { get; set; }

		/// <summary>
		/// Gets or sets the importer country territory.
		/// </summary>
		/// <value>
		/// The importer country territory.
		/// </value>
		string ImporterCountryTerritory { get; set; }

		/// <summary>
		/// Gets or sets the importer city or town.
		/// </summary>
		/// <value>
		/// The importer city or town.
		/// </value>
		string ImporterCityorTown { get; set; }

		/// <summary>
		/// Gets or sets the importer state province county.
		/// </summary>
		/// <value>
		/// The importer state province county.
		/// </value>
		string ImporterStateProvinceCounty { get; set; }

		/// <summary>
		/// Gets or sets the importer postal code.
		/// </summary>
		/// <value>
		/// The importer postal code.
		/// </value>
		string ImporterPostalCode { get; set; }

		/// <summary>
		/// Gets or sets the importer telephone.
		/// </summary>
		/// <value>
		/// The importer telephone.
		/// </value>
		string ImporterTelephone { get; set; }

		/// <summary>
		/// Gets or sets the importer UPS account number.
		/// </summary>
		/// <value>
		/// The importer UPS account number.
		/// </value>
		string ImporterUPSAccountNumber { get; set; }

		/// <summary>
		/// Gets or sets the ultimate consignee customer identifier.
		/// </summary>
		/// <value>
		/// The ultimate consignee customer identifier.
		/// </value>
		string UltimateConsigneeCustomerID { get; set; }

		/// <summary>
		/// Gets or sets the name of the ultimate consignee companyor.
		/// </summary>
		/// <value>
		/// The name of the ultimate consignee companyor.
		/// </value>
		string UltimateConsigneeCompanyorName { get; set; }

		/// <summary>
		/// Gets or sets the ultimate consignee attention.
		/// </summary>
		/// <value>
		/// The ultimate consignee attention.
		/// </value>
		string UltimateConsigneeAttention { get; set; }

		/// <summary>
		/// Gets or sets the ultimate consignee address1.
		/// </summary>
		/// <value>
		/// The ultimate consignee address1.
		/// </value>
		string UltimateConsigneeAddress1 { get; set; }

		/// <summary>
		/// Gets or sets the ultimate consignee address2.
		/// </summary>
		/// <value>
		/// The ultimate consignee address2.
		/// </value>
		string UltimateConsigneeAddress2 { get; set; }

		/// <summary>
		/// Gets or sets the ultimate consignee address3.
		/// </summary>
		/// <value>
		/// The ultimate consignee address3.
		/// </value>
		string UltimateConsigneeAddress3 { get; set; }

		/// <summary>
		/// Gets or sets the ultimate consignee country territory.
		/// </summary>
		/// <value>
		/// The ultimate consignee country territory.
		/// </value>
		string UltimateConsigneeCountryTerritory { get; set; }

		/// <summary>
		/// Gets or sets the ultimate consignee city or town.
		/// </summary>
		/// <value>
		/// The ultimate consignee city or town.
		/// </value>
		string UltimateConsigneeCityorTown { get; set; }

		/// <summary>
		/// Gets or sets the ultimate consignee state province county.
		/// </summary>
		/// <value>
		/// The ultimate consignee state province county.
		/// </value>
		string UltimateConsigneeStateProvinceCounty { get; set; }

		/// <summary>
		/// Gets or sets the ultimate consignee postal code.
		/// </summary>
		/// <value>
		/// The ultimate consignee postal code.
		/// </value>
		string UltimateConsigneePostalCode { get; set; }

		/// <summary>
		/// Gets or sets the ultimate consignee telephone.
		/// </summary>
		/// <value>
		/// The ultimate consignee telephone.
		/// </value>
		string UltimateConsigneeTelephone { get; set; }

		/// <summary>
		/// Gets or sets the ultimate consignee tax identifier number.
		/// </summary>
		/// <value>
		/// The ultimate consignee tax identifier number.
		/// </value>
		string UltimateConsigneeTaxIDNumber { get; set; }

		/// <summary>
		/// Gets or sets the producer customer identifier.
		/// </summary>
		/// <value>
		/// The producer customer identifier.
		/// </value>
		string ProducerCustomerID { get; set; }

		/// <summary>
		/// Gets or sets the name of the producer companyor.
		/// </summary>
		/// <value>
		/// The name of the producer companyor.
		/// </value>
		string ProducerCompanyorName { get; set; }

		/// <summary>
		/// Gets or sets the producer attention.
		/// </summary>
		/// <value>
		/// The producer attention.
		/// </value>
		string ProducerAttention { get; set; }

		/// <summary>
		/// Gets or sets the producer address1.
		/// </summary>
		/// <value>
		/// The producer address1.
		/// </value>
		string ProducerAddress1 { get; set; }

		/// <summary>
		/// Gets or sets the producer address2.
		/// </summary>
		/// <value>
		/// The producer address2.
		/// </value>
		string ProducerAddress2 { get; set; }

		/// <summary>
		/// Gets or sets the producer address3.
		/// </summary>
		/// <value>
		/// The producer address3.
		/// </value>
		string ProducerAddress3 { get; set; }

		/// <summary>
		/// Gets or sets the producer country territory.
		/// </summary>
		/// <value>
		/// The producer country territory.
		/// </value>
		string ProducerCountryTerritory { get; set; }

		/// <summary>
		/// Gets or sets the producer city or town.
		/// </summary>
		/// <value>
		/// The producer city or town.
		/// </value>
		string ProducerCityorTown { get; set; }

		/// <summary>
		/// Gets or sets the producer state province county.
		/// </summary>
		/// <value>
		/// The producer state province county.
		/// </value>
		string ProducerStateProvinceCounty { get; set; }

		/// <summary>
		/// Gets or sets the producer postal code.
		/// </summary>
		/// <value>
		/// The producer postal code.
		/// </value>
		string ProducerPostalCode { get; set; }

		/// <summary>
		/// Gets or sets the producer telephone.
		/// </summary>
		/// <value>
		/// The producer telephone.
		/// </value>
		string ProducerTelephone { get; set; }

		/// <summary>
		/// Gets or sets the producer tax identifier number.
		/// </summary>
		/// <value>
		/// The producer tax identifier number.
		/// </value>
		string ProducerTaxIDNumber { get; set; }

		/// <summary>
		/// Gets or sets the goods inv naftaco cn22 country territory of origin.
		/// </summary>
		/// <value>
		/// The goods inv naftaco cn22 country territory of origin.
		/// </value>
		string GoodsInvNAFTACOCN22CountryTerritoryOfOrigin { get; set; }

		/// <summary>
		/// Gets or sets the goods invoice cn22 units.
		/// </summary>
		/// <value>
		/// The goods invoice cn22 units.
		/// </value>
		string GoodsInvoiceCN22Units { get; set; }

		/// <summary>
		/// Gets or sets the goods invoice cn22 unit of measure.
		/// </summary>
		/// <value>
		/// The goods invoice cn22 unit of measure.
		/// </value>
		string GoodsInvoiceCN22UnitOfMeasure { get; set; }

		/// <summary>
		/// Gets or sets the goods invoice sedcn22 unit price.
		/// </summary>
		/// <value>
		/// The goods invoice sedcn22 unit price.
		/// </value>
		string GoodsInvoiceSEDCN22UnitPrice { get; set; }

		/// <summary>
		/// Gets or sets the goods currency code.
		/// </summary>
		/// <value>
		/// The goods currency code.
		/// </value>
		string GoodsCurrencyCode { get; set; }

		/// <summary>
		/// Gets or sets the goods invoice net weight.
		/// </summary>
		/// <value>
		/// The goods invoice net weight.
		/// </value>
		string GoodsInvoiceNetWeight { get; set; }

		/// <summary>
		/// Gets or sets the goods sedco gross weight.
		/// </summary>
		/// <value>
		/// The goods sedco gross weight.
		/// </value>
		string GoodsSEDCOGrossWeight { get; set; }

		/// <summary>
		/// Gets or sets the goods sedcolbso rkgs.
		/// </summary>
		/// <value>
		/// The goods sedcolbso rkgs.
		/// </value>
		string GoodsSEDCOLBSorKgs { get; set; }

		/// <summary>
		/// Gets or sets the goods sed print good on sed.
		/// </summary>
		/// <value>
		/// The goods sed print good on sed.
		/// </value>
		string GoodsSEDPrintGoodOnSED { get; set; }

		/// <summary>
		/// Gets or sets the goods invoice sedco marks and numbers.
		/// </summary>
		/// <value>
		/// The goods invoice sedco marks and numbers.
		/// </value>
		string GoodsInvoiceSEDCOMarksAndNumbers { get; set; }

		/// <summary>
		/// Gets or sets the goods sed schedule b number.
		/// </summary>
		/// <value>
		/// The goods sed schedule b number.
		/// </value>
		string GoodsSEDScheduleBNumber { get; set; }

		/// <summary>
		/// Gets or sets the goods sed schedule b units1.
		/// </summary>
		/// <value>
		/// The goods sed schedule b units1.
		/// </value>
		string GoodsSEDScheduleBUnits1 { get; set; }

		/// <summary>
		/// Gets or sets the goods sed schedule b units2.
		/// </summary>
		/// <value>
		/// The goods sed schedule b units2.
		/// </value>
		string GoodsSEDScheduleBUnits2 { get; set; }

		/// <summary>
		/// Gets or sets the goods sed unitof measure1.
		/// </summary>
		/// <value>
		/// The goods sed unitof measure1.
		/// </value>
		string GoodsSEDUnitofMeasure1 { get; set; }

		/// <summary>
		/// Gets or sets the goods sed unitof measure2.
		/// </summary>
		/// <value>
		/// The goods sed unitof measure2.
		/// </value>
		string GoodsSEDUnitofMeasure2 { get; set; }

		/// <summary>
		/// Gets or sets the goods sedecc n.
		/// </summary>
		/// <value>
		/// The goods sedecc n.
		/// </value>
		string GoodsSEDECCN { get; set; }

		/// <summary>
		/// Gets or sets the goods DFM.
		/// </summary>
		/// <value>
		/// The goods DFM.
		/// </value>
		string GoodsDFM { get; set; }

		/// <summary>
		/// Gets or sets the goods sed exception.
		/// </summary>
		/// <value>
		/// The goods sed exception.
		/// </value>
		string GoodsSEDException { get; set; }

		/// <summary>
		/// Gets or sets the goods sed license number.
		/// </summary>
		/// <value>
		/// The goods sed license number.
		/// </value>
		string GoodsSEDLicenseNumber { get; set; }

		/// <summary>
		/// Gets or sets the goods sed license expiration date.
		/// </summary>
		/// <value>
		/// The goods sed license expiration date.
		/// </value>
		string GoodsSEDLicenseExpirationDate { get; set; }

		/// <summary>
		/// Gets or sets the goods sed export code.
		/// </summary>
		/// <value>
		/// The goods sed export code.
		/// </value>
		string GoodsSEDExportCode { get; set; }

		/// <summary>
		/// Gets or sets the goods ddtc registration number.
		/// </summary>
		/// <value>
		/// The goods ddtc registration number.
		/// </value>
		string GoodsDDTCRegistrationNumber { get; set; }

		/// <summary>
		/// Gets or sets the goods ddtc significant military equipment indicator.
		/// </summary>
		/// <value>
		/// The goods ddtc significant military equipment indicator.
		/// </value>
		string GoodsDDTCSignificantMilitaryEquipmentIndicator { get; set; }

		/// <summary>
		/// Gets or sets the goods ddtc eligible party certification indicator.
		/// </summary>
		/// <value>
		/// The goods ddtc eligible party certification indicator.
		/// </value>
		string GoodsDDTCEligiblePartyCertificationIndicator { get; set; }

		/// <summary>
		/// Gets or sets the goods ddtcusml category code.
		/// </summary>
		/// <value>
		/// The goods ddtcusml category code.
		/// </value>
		string GoodsDDTCUSMLCategoryCode { get; set; }

		/// <summary>
		/// Gets or sets the goods ddtc license line number.
		/// </summary>
		/// <value>
		/// The goods ddtc license line number.
		/// </value>
		string GoodsDDTCLicenseLineNumber { get; set; }

		/// <summary>
		/// Gets or sets the goods naftaprint good on naftap.
		/// </summary>
		/// <value>
		/// The goods naftaprint good on naftap.
		/// </value>
		string GoodsNAFTAPrintGoodOnNAFTA { get; set; }

		/// <summary>
		/// Gets or sets the goods naftapreference criterion.
		/// </summary>
		/// <value>
		/// The goods naftapreference criterion.
		/// </value>
		string GoodsNAFTAPreferenceCriterion { get; set; }

		/// <summary>
		/// Gets or sets the goods naftaproducer.
		/// </summary>
		/// <value>
		/// The goods naftaproducer.
		/// </value>
		string GoodsNAFTAProducer { get; set; }

		/// <summary>
		/// Gets or sets the goods naftamultiple countriesterritoriesof origin.
		/// </summary>
		/// <value>
		/// The goods naftamultiple countriesterritoriesof origin.
		/// </value>
		string GoodsNAFTAMultipleCountriesTerritoriesofOrigin { get; set; }

		/// <summary>
		/// Gets or sets the goods naftanet cost method.
		/// </summary>
		/// <value>
		/// The goods naftanet cost method.
		/// </value>
		string GoodsNAFTANetCostMethod { get; set; }

		/// <summary>
		/// Gets or sets the goods naftanet cost period start date.
		/// </summary>
		/// <value>
		/// The goods naftanet cost period start date.
		/// </value>
		string GoodsNAFTANetCostPeriodStartDate { get; set; }

		/// <summary>
		/// Gets or sets the goods naftanet cost period end date.
		/// </summary>
		/// <value>
		/// The goods naftanet cost period end date.
		/// </value>
		string GoodsNAFTANetCostPeriodEndDate { get; set; }

		/// <summary>
		/// Gets or sets the goods co print good on co.
		/// </summary>
		/// <value>
		/// The goods co print good on co.
		/// </value>
		string GoodsCOPrintGoodOnCO { get; set; }

		/// <summary>
		/// Gets or sets the goods con umber of packages containing good.
		/// </summary>
		/// <value>
		/// The goods con umber of packages containing good.
		/// </value>
		string GoodsCONumberOfPackagesContainingGood { get; set; }

		/// <summary>
		/// Gets or sets the goods sli print good on sli.
		/// </summary>
		/// <value>
		/// The goods sli print good on sli.
		/// </value>
		string GoodsSLIPrintGoodOnSLI { get; set; }

		/// <summary>
		/// Gets or sets the international documentation invoice cn22 currency code.
		/// </summary>
		/// <value>
		/// The international documentation invoice cn22 currency code.
		/// </value>
		string InternationalDocumentationInvoiceCN22CurrencyCode { get; set; }

		/// <summary>
		/// Gets or sets the international documentation invoice discount.
		/// </summary>
		/// <value>
		/// The international documentation invoice discount.
		/// </value>
		string InternationalDocumentationInvoiceDiscount { get; set; }

		/// <summary>
		/// Gets or sets the international documentation invoice charges freight.
		/// </summary>
		/// <value>
		/// The international documentation invoice charges freight.
		/// </value>
		string InternationalDocumentationInvoiceChargesFreight { get; set; }

		/// <summary>
		/// Gets or sets the international documentation invoice charges insurance.
		/// </summary>
		/// <value>
		/// The international documentation invoice charges insurance.
		/// </value>
		string InternationalDocumentationInvoiceChargesInsurance { get; set; }

		/// <summary>
		/// Gets or sets the international documentation invoice charges other.
		/// </summary>
		/// <value>
		/// The international documentation invoice charges other.
		/// </value>
		string InternationalDocumentationInvoiceChargesOther { get; set; }

		/// <summary>
		/// Gets or sets the international documentation customs value currency code.
		/// </summary>
		/// <value>
		/// The international documentation customs value currency code.
		/// </value>
		string InternationalDocumentationCustomsValueCurrencyCode { get; set; }

		/// <summary>
		/// Gets or sets the international documentation customs value origin.
		/// </summary>
		/// <value>
		/// The international documentation customs value origin.
		/// </value>
		string InternationalDocumentationCustomsValueOrigin { get; set; }

		/// <summary>
		/// Gets or sets the international documentationsedcode.
		/// </summary>
		/// <value>
		/// The international documentationsedcode.
		/// </value>
		string InternationalDocumentationSEDCode { get; set; }

		/// <summary>
		/// Gets or sets the international documentation sedparties to transaction.
		/// </summary>
		/// <value>
		/// The international documentation sedparties to transaction.
		/// </value>
		string InternationalDocumentationSEDPartiesToTransaction { get; set; }

		/// <summary>
		/// Gets or sets the international documentation sed ultimate consignee same as ship to.
		/// </summary>
		/// <value>
		/// The international documentation sed ultimate consignee same as ship to.
		/// </value>
		string InternationalDocumentationSEDUltimateConsigneeSameAsShipTo { get; set; }

		/// <summary>
		/// Gets or sets the international documentation sed country territory of ultimate destination.
		/// </summary>
		/// <value>
		/// The international documentation sed country territory of ultimate destination.
		/// </value>
		string InternationalDocumentationSEDCountryTerritoryOfUltimateDestination { get; set; }

		/// <summary>
		/// Gets or sets the international documentation sed aes transaction number.
		/// </summary>
		/// <value>
		/// The international documentation sed aes transaction number.
		/// </value>
		string InternationalDocumentationSEDAESTransactionNumber { get; set; }

		/// <summary>
		/// Gets or sets the international documentation sed aes transaction number type.
		/// </summary>
		/// <value>
		/// The international documentation sed aes transaction number type.
		/// </value>
		string InternationalDocumentationSEDAESTransactionNumberType { get; set; }

		/// <summary>
		/// Gets or sets the international documentation sed routed transaction.
		/// </summary>
		/// <value>
		/// The international documentation sed routed transaction.
		/// </value>
		string InternationalDocumentationSEDRoutedTransaction { get; set; }

		/// <summary>
		/// Gets or sets the international documentation sed currency conversion.
		/// </summary>
		/// <value>
		/// The international documentation sed currency conversion.
		/// </value>
		string InternationalDocumentationSEDCurrencyConversion { get; set; }

		/// <summary>
		/// Gets or sets the international documentation copup sprepare co.
		/// </summary>
		/// <value>
		/// The international documentation copup sprepare co.
		/// </value>
		string InternationalDocumentationCOUPSPrepareCO { get; set; }

		/// <summary>
		/// Gets or sets the international documentation co owner or agent.
		/// </summary>
		/// <value>
		/// The international documentation co owner or agent.
		/// </value>
		string InternationalDocumentationCOOwnerOrAgent { get; set; }

		/// <summary>
		/// Gets or sets the international documentation naftaproducer.
		/// </summary>
		/// <value>
		/// The international documentation naftaproducer.
		/// </value>
		string InternationalDocumentationNAFTAProducer { get; set; }

		/// <summary>
		/// Gets or sets the international documentation naftablanket period start.
		/// </summary>
		/// <value>
		/// The international documentation naftablanket period start.
		/// </value>
		string InternationalDocumentationNAFTABlanketPeriodStart { get; set; }

		/// <summary>
		/// Gets or sets the international documentation naftablanket period end.
		/// </summary>
		/// <value>
		/// The international documentation naftablanket period end.
		/// </value>
		string InternationalDocumentationNAFTABlanketPeriodEnd { get; set; }

		/// <summary>
		/// Gets or sets the international documentation movement reference number MRN.
		/// </summary>
		/// <value>
		/// The international documentation movement reference number MRN.
		/// </value>
		string InternationalDocumentationMovementReferenceNumberMRN { get; set; }

		/// <summary>
		/// Gets or sets the international documentation cn22 goods type.
		/// </summary>
		/// <value>
		/// The international documentation cn22 goods type.
		/// </value>
		string InternationalDocumentationCN22GoodsType { get; set; }

		/// <summary>
		/// Gets or sets the international documentation cn22 goods type other description.
		/// </summary>
		/// <value>
		/// The international documentation cn22 goods type other description.
		/// </value>
		string InternationalDocumentationCN22GoodsTypeOtherDescription { get; set; }

		/// <summary>
		/// Gets or sets the international documentation request duties and taxes.
		/// </summary>
		/// <value>
		/// The international documentation request duties and taxes.
		/// </value>
		string InternationalDocumentationRequestDutiesandTaxes { get; set; }

		/// <summary>
		/// Gets or sets the international documentationVA tcost.
		/// </summary>
		/// <value>
		/// The international documentationVA tcost.
		/// </value>
		string InternationalDocumentationVATcost { get; set; }

		/// <summary>
		/// Gets or sets the third party receiver customer identifier.
		/// </summary>
		/// <value>
		/// The third party receiver customer identifier.
		/// </value>
		string ThirdPartyReceiverCustomerID { get; set; }

		/// <summary>
		/// Gets or sets the name of the third party receiver companyor.
		/// </summary>
		/// <value>
		/// The name of the third party receiver companyor.
		/// </value>
		string ThirdPartyReceiverCompanyorName { get; set; }

		/// <summary>
		/// Gets or sets the third party receiver attention.
		/// </summary>
		/// <value>
		/// The third party receiver attention.
		/// </value>
		string ThirdPartyReceiverAttention { get; set; }

		/// <summary>
		/// Gets or sets the third party receiver address1.
		/// </summary>
		/// <value>
		/// The third party receiver address1.
		/// </value>
		string ThirdPartyReceiverAddress1 { get; set; }

		/// <summary>
		/// Gets or sets the third party receiver address2.
		/// </summary>
		/// <value>
		/// The third party receiver address2.
		/// </value>
		string ThirdPartyReceiverAddress2 { get; set; }

		/// <summary>
		/// Gets or sets the third party receiver address3.
		/// </summary>
		/// <value>
		/// The third party receiver address3.
		/// </value>
		string ThirdPartyReceiverAddress3 { get; set; }

		/// <summary>
		/// Gets or sets the third party receiver country territory.
		/// </summary>
		/// <value>
		/// The third party receiver country territory.
		/// </value>
		string ThirdPartyReceiverCountryTerritory { get; set; }

		/// <summary>
		/// Gets or sets the package us PS weight.
		/// </summary>
		/// <value>
		/// The package us PS weight.
		/// </value>
		string PackageUSPSWeight { get; set; }

		/// <summary>
		/// Gets or sets the third party receiver city or town.
		/// </summary>
		/// <value>
		/// The third party receiver city or town.
		/// </value>
		string ThirdPartyReceiverCityorTown { get; set; }

		/// <summary>
		/// Gets or sets the third party receiver state province county.
		/// </summary>
		/// <value>
		/// The third party receiver state province county.
		/// </value>
		string ThirdPartyReceiverStateProvinceCounty { get; set; }

		/// <summary>
		/// Gets or sets the third party receiver telephone.
		/// </summary>
		/// <value>
		/// The third party receiver telephone.
		/// </value>
		string ThirdPartyReceiverTelephone { get; set; }

		/// <summary>
		/// Gets or sets the third party receiver fax number.
		/// </summary>
		/// <value>
		/// The third party receiver fax number.
		/// </value>
		string ThirdPartyReceiverFaxNumber { get; set; }

		/// <summary>
		/// Gets or sets the third party receiver UPS account number.
		/// </summary>
		/// <value>
		/// The third party receiver UPS account number.
		/// </value>
		string ThirdPartyReceiverUPSAccountNumber { get; set; }

		/// <summary>
		/// Gets or sets the package void indicator.
		/// </summary>
		/// <value>
		/// The package void indicator.
		/// </value>
		string PackageVoidIndicator { get; set; }

		/// <summary>
		/// Gets or sets the package package reference charge.
		/// </summary>
		/// <value>
		/// The package package reference charge.
		/// </value>
		string PackagePackageReferenceCharge { get; set; }

		/// <summary>
		/// Gets or sets the package package published charge.
		/// </summary>
		/// <value>
		/// The package package published charge.
		/// </value>
		string PackagePackagePublishedCharge { get; set; }

		/// <summary>
		/// Gets or sets the type of the package package.
		/// </summary>
		/// <value>
		/// The type of the package package.
		/// </value>
		string PackagePackageType { get; set; }

		/// <summary>
		/// Gets or sets the package weight.
		/// </summary>
		/// <value>
		/// The package weight.
		/// </value>
		string PackageWeight { get; set; }

		/// <summary>
		/// Gets or sets the package delivery confirmation negotiated rates charge.
		/// </summary>
		/// <value>
		/// The package delivery confirmation negotiated rates charge.
		/// </value>
		string PackageDeliveryConfirmationNegotiatedRatesCharge { get; set; }

		/// <summary>
		/// Gets or sets the package nonmachinable negotiated rates charge.
		/// </summary>
		/// <value>
		/// The package nonmachinable negotiated rates charge.
		/// </value>
		string PackageNonmachinableNegotiatedRatesCharge { get; set; }

		/// <summary>
		/// Gets or sets the package nonDDU negotiated rates charge.
		/// </summary>
		/// <value>
		/// The package nonDDU negotiated rates charge.
		/// </value>
		string PackageNonDDUNegotiatedRatesCharge { get; set; }

		/// <summary>
		/// Gets or sets the package tracking number.
		/// </summary>
		/// <value>
		/// The package tracking number.
		/// </value>
		string PackageTrackingNumber { get; set; }

		/// <summary>
		/// Gets or sets the package large package indicator.
		/// </summary>
		/// <value>
		/// The package large package indicator.
		/// </value>
		string PackageLargePackageIndicator { get; set; }

		/// <summary>
		/// Gets or sets the package reference1.
		/// </summary>
		/// <value>
		/// The package reference1.
		/// </value>
		string PackageReference1 { get; set; }

		/// <summary>
		/// Gets or sets the package reference2.
		/// </summary>
		/// <value>
		/// The package reference2.
		/// </value>
		string PackageReference2 { get; set; }

		/// <summary>
		/// Gets or sets the package additional handling option.
		/// </summary>
		/// <value>
		/// The package additional handling option.
		/// </value>
		string PackageAdditionalHandlingOption { get; set; }

		/// <summary>
		/// Gets or sets the package package negotiated rates charge.
		/// </summary>
		/// <value>
		/// The package package negotiated rates charge.
		/// </value>
		decimal? PackagePackageNegotiatedRatesCharge { get; set; }

		/// <summary>
		/// Gets or sets the package additional handling negotiated rates charge.
		/// </summary>
		/// <value>
		/// The package additional handling negotiated rates charge.
		/// </value>
		string PackageAdditionalHandlingNegotiatedRatesCharge { get; set; }

		/// <summary>
		/// Gets or sets the package delivery confirmation signature required.
		/// </summary>
		/// <value>
		/// The package delivery confirmation signature required.
		/// </value>
		string PackageDeliveryConfirmationSignatureRequired { get; set; }

		/// <summary>
		/// Gets or sets the package declared value option.
		/// </summary>
		/// <value>
		/// The package declared value option.
		/// </value>
		string PackageDeclaredValueOption { get; set; }

		/// <summary>
		/// Gets or sets the package declared value shipper paid.
		/// </summary>
		/// <value>
		/// The package declared value shipper paid.
		/// </value>
		string PackageDeclaredValueShipperPaid { get; set; }

		/// <summary>
		/// Gets or sets the package declared value amount.
		/// </summary>
		/// <value>
		/// The package declared value amount.
		/// </value>
		string PackageDeclaredValueAmount { get; set; }

		/// <summary>
		/// Gets or sets the package delivery confirmation option.
		/// </summary>
		/// <value>
		/// The package delivery confirmation option.
		/// </value>
		string PackageDeliveryConfirmationOption { get; set; }

		/// <summary>
		/// Gets or sets the package delivery confirmation reference charge.
		/// </summary>
		/// <value>
		/// The package delivery confirmation reference charge.
		/// </value>
		string PackageDeliveryConfirmationReferenceCharge { get; set; }

		/// <summary>
		/// Gets or sets the package merchandise descriptionfor package.
		/// </summary>
		/// <value>
		/// The package merchandise descriptionfor package.
		/// </value>
		string PackageMerchandiseDescriptionforPackage { get; set; }

		/// <summary>
		/// Gets or sets the length.
		/// </summary>
		/// <value>
		/// The length.
		/// </value>
		string PackageLength { get; set; }

		/// <summary>
		/// Gets or sets the width.
		/// </summary>
		/// <value>
		/// The width.
		/// </value>
		string PackageWidth { get; set; }

		/// <summary>
		/// Gets or sets the height.
		/// </summary>
		/// <value>
		/// The height.
		/// </value>
		string PackageHeight { get; set; }

		/// <summary>
		/// Gets or sets the shipment information service type.
		/// </summary>
		/// <value>
		/// The shipment information service type.
		/// </value>
		string ShipmentInformationServiceType { get; set; }

		/// <summary>
		/// Gets or sets the shipment information page number.
		/// </summary>
		/// <value>
		/// The shipment information page number.
		/// </value>
		string ShipmentInformationPageNumber { get; set; }

		/// <summary>
		/// Gets or sets the shipment information shipment identifier.
		/// </summary>
		/// <value>
		/// The shipment information shipment identifier.
		/// </value>
		string ShipmentInformationShipmentID { get; set; }

		/// <summary>
		/// Gets or sets the shipment information actual weight.
		/// </summary>
		/// <value>
		/// The shipment information actual weight.
		/// </value>
		string ShipmentInformationActualWeight { get; set; }

		/// <summary>
		/// Gets or sets the shipment information dimensional weight.
		/// </summary>
		/// <value>
		/// The shipment information dimensional weight.
		/// </value>
		string ShipmentInformationDimensionalWeight { get; set; }

		/// <summary>
		/// Gets or sets the shipment information billable weight.
		/// </summary>
		/// <value>
		/// The shipment information billable weight.
		/// </value>
		string ShipmentInformationBillableWeight { get; set; }

		/// <summary>
		/// Gets or sets the shipment information bill transportation to.
		/// </summary>
		/// <value>
		/// The shipment information bill transportation to.
		/// </value>
		string ShipmentInformationBillTransportationTo { get; set; }

		/// <summary>
		/// Gets or sets the shipment information bill dutyandtax to.
		/// </summary>
		/// <value>
		/// The shipment information bill dutyandtax to.
		/// </value>
		string ShipmentInformationBillDutyandTaxTo { get; set; }

		/// <summary>
		/// Gets or sets the shipment information transit time.
		/// </summary>
		/// <value>
		/// The shipment information transit time.
		/// </value>
		string ShipmentInformationTransitTime { get; set; }

		/// <summary>
		/// Gets or sets the shipment information saturday delivery negotiated rates charge.
		/// </summary>
		/// <value>
		/// The shipment information saturday delivery negotiated rates charge.
		/// </value>
		string ShipmentInformationSaturdayDeliveryNegotiatedRatesCharge { get; set; }

		/// <summary>
		/// Gets or sets the shipment information number of packages.
		/// </summary>
		/// <value>
		/// The shipment information number of packages.
		/// </value>
		string ShipmentInformationNumberofPackages { get; set; }

		/// <summary>
		/// Gets or sets the shipment information saturday pickup option.
		/// </summary>
		/// <value>
		/// The shipment information saturday pickup option.
		/// </value>
		string ShipmentInformationSaturdayPickupOption { get; set; }

		/// <summary>
		/// Gets or sets the shipment information collectiondate.
		/// </summary>
		/// <value>
		/// The shipment information collectiondate.
		/// </value>
		string ShipmentInformationCollectiondate { get; set; }
	}
}
