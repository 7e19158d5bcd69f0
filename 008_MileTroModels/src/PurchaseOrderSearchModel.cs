/*
 * Purchase order search criteria that add an optional vendor ID and vendor name to the criteria
 * inherited from SalesCollectionBaseSearchModel; both stay null when the request body omits them.
 */
namespace MileTro.Models
{
    using global::MileTro.Interfaces.Models;
    using ServiceStack;

    public class PurchaseOrderSearchModel : SalesCollectionBaseSearchModel, IPurchaseOrderSearchModel
    {
        [ApiMember(Name = "VendorID", Description = "Vendor ID", DataType = "int?", ParameterType = "body", IsRequired = false)]
        public int? VendorID { get; set; }

        [ApiMember(Name = "VendorName", Description = "Vendor Name", DataType = "string", ParameterType = "body", IsRequired = false)]
        public string VendorName { get; set; }
    }
}
