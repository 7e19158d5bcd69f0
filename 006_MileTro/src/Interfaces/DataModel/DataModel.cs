/*
 * Declares property-only contracts for stored records: reviews of users, user types, vendors and
 * their product and manufacturer links, vendor terms, videos, wallets and zip codes. No behavior
 * lives here. Each interface extends IBase, plus shared base contracts where it needs them. Most
 * references come as a pair: an integer ID property beside a property typed as the related
 * MileTro.DataModel class.
 */
using System;
using System.Collections.Generic;
using MileTro.DataModel;

namespace MileTro.Interfaces.DataModel
{
    #region IUserReview
    public interface IUserReview : IBase
    {
        Int32 ReviewedUserID { get; set; }
        /// <summary>
        /// ReviewedUserID and ReviewID are non-nullable Int32, so every user review carries both
        /// values, 0 when never set.
        /// </summary>
        User ReviewedUser { get; set; }

        Int32 ReviewID { get; set; }
        Review Review { get; set; }
    }
    #endregion IUserReview

    #region IUserType
    public interface IUserType : ITypableBase, INameableBase, IBase
    {
        Boolean IsAdministrator { get; set; }
        Boolean IsCustomer { get; set; }
    }
    #endregion IUserType

    #region IVendor
    /// <summary>
    /// The company, address, contact method, ship-via and term IDs are all Int32?, so a vendor can
    /// exist without any of them. The object property next to each ID carries the same link.
    /// </summary>
    public interface IVendor : IContactableBase, INameableBase, IBase, IHaveNotesBase, IHaveANullableContactBase
    {
        String Notes1 { get; set; }
        String AccountNumber { get; set; }
        String Terms { get; set; }
        String TermNotes { get; set; }
        String SendMethod { get; set; }
        String EmailSubject { get; set; }
        String ShipTo { get; set; }
        String ShipViaNotes { get; set; }
        String SignBy { get; set; }

        Decimal? DefaultDiscount { get; set; }
        Boolean AllowDropShip { get; set; }
        Decimal? RecommendedPurchaseOrderDollarAmount { get; set; }

        Int64? VendorHash { get; set; }

        Int32? CompanyID { get; set; }
        MileTro.DataModel.Company Company { get; set; }

        Int32? AddressID { get; set; }
        MileTro.DataModel.Address Address { get; set; }

        Int32? ContactMethodID { get; set; }
        MileTro.DataModel.ContactMethod ContactMethod { get; set; }

        Int32? ShipViaID { get; set; }
        MileTro.DataModel.ShipVia ShipVia { get; set; }

        Int32? TermID { get; set; }
        MileTro.DataModel.Term Term { get; set; }

        /// <summary>
        /// These settable collections expose the purchase orders, shipments, product links and
        /// manufacturer links that refer back to one vendor.
        /// </summary>
        ICollection<PurchaseOrder> PurchaseOrders { get; set; }
        ICollection<Shipment> Shipments { get; set; }
        ICollection<VendorProduct> VendorProducts { get; set; }
        ICollection<VendorManufacturer> VendorManufacturers { get; set; }
    }
    #endregion IVendor

    #region IVendorManufacturer

    /// <summary>
    /// Links a manufacturer to a vendor through two required Int32 IDs. IVendorProduct below uses
    /// the same shape for products and adds fields for each vendor-product pair.
    /// </summary>
    public interface IVendorManufacturer : IBase
    {
        Int32 ManufacturerID { get; set; }
        Manufacturer Manufacturer { get; set; }

        Int32 VendorID { get; set; }
        Vendor Vendor { get; set; }
    }
    #endregion IVendorManufacturer

    #region IVendorProduct
    public interface IVendorProduct : IBase
    {
        String Bin { get; set; }
        /// <summary>
        /// Inventory limits, cost multiplier, prices and count are all nullable, so each can stay
        /// unknown rather than being stored as zero.
        /// </summary>
        Int32? MinimumInventory { get; set; }
        Int32? MaximumInventory { get; set; }
        Decimal? CostMultiplier { get; set; }
        Decimal? ListedPrice { get; set; }
        Decimal? ActualCost { get; set; }
        Int32? InventoryCount { get; set; }

        Int32 ProductID { get; set; }
        Product Product { get; set; }

        Int32 VendorID { get; set; }
        Vendor Vendor { get; set; }
    }
    #endregion IVendorProduct

    #region IVendorTerm

    public interface IVendorTerm : INameableBase, IBase
    {
        ICollection<Term> Terms { get; set; }
    }
    #endregion IVendorTerm

    #region IVideo
    public interface IVideo : IBase
    {
        /// <summary>
        /// FormatID has no matching object property, and Library has no ID beside it, unlike the ID
        /// and object pairs used elsewhere.
        /// </summary>
        Int32 FormatID { get; set; }
        Int32? FullHeight { get; set; }
        Int32? FullWidth { get; set; }

        Library Library { get; set; }

        Int32 FileID { get; set; }
        File File { get; set; }
    }
    #endregion IVideo

    #region IWallet

    public interface IWallet : INameableBase, IBase
    {
        String CreditCardNumber { get; set; }
        Int32? ExpirationMonth { get; set; }
        Int32? ExpirationYear { get; set; }
        String Token { get; set; }
        String CardType { get; set; }

        /// <summary>
        /// Both IDs are non-nullable, so a wallet always holds an account ID and an account address
        /// ID value.
        /// </summary>
        Int32 AccountID { get; set; }
        Account Account { get; set; }

        Int32 AccountAddressID { get; set; }
        AccountAddress AccountAddress { get; set; }
    }
    #endregion IWallet

    #region IZipCode
    public interface IZipCode : IBase
    {
        /// <summary>
        /// ZipCode1 is an Int32, so leading zeros are not kept: 02134 is stored as 2134.
        /// </summary>
        Int32 ZipCode1 { get; set; }
        String ZipType { get; set; }
        String CityName { get; set; }
        String CityType { get; set; }
        String CountyName { get; set; }
        Int64? CountyFIPS { get; set; }

        String StateName { get; set; }
        String StateAbbreviation { get; set; }
        Int64? StateFIPS { get; set; }
        Int64? MSACode { get; set; }
        String AreaCode { get; set; }

        String TimeZone { get; set; }
        Int64? UTC { get; set; }
        String DST { get; set; }

        /// <summary>
        /// Latitude and Longitude are nullable Decimal, so a zip code record may have no
        /// coordinates.
        /// </summary>
        Decimal? Latitude { get; set; }
        Decimal? Longitude { get; set; }
    }
    #endregion IZipCode
}
