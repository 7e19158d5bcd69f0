/*
 * Sales quote search criteria that add an optional user external ID string and account ID to the
 * inherited sales collection criteria; omitted values stay null.
 */
namespace MileTro.Models
{
    using global::MileTro.Interfaces.Models;
    using ServiceStack;

    public class SalesQuoteSearchModel : SalesCollectionBaseSearchModel, ISalesQuoteSearchModel
    {
        [ApiMember(Name = "UserExternalID", IsRequired = false, DataType = "string", ParameterType = "body")]
        public string UserExternalID { get; set; }

        [ApiMember(Name = "AccountID", IsRequired = false, DataType = "int?", ParameterType = "body")]
        public int? AccountID { get; set; }
    }
}
