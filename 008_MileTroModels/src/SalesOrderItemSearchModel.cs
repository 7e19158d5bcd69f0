/*
 * Adds sales-order filters to SalesItemBaseSearchModel so that an item search can be narrowed to
 * one order, given either by its numeric SalesOrderID or by its string SalesOrderKey. Both are
 * nullable.
 */
namespace MileTro.Models
{
    using Interfaces.Models;
    using ServiceStack;

    public class SalesOrderItemSearchModel : SalesItemBaseSearchModel, ISalesOrderItemSearchModel
    {
        [ApiMemberAttribute(Name = "ShipmentKey", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Sales Order ID")]
        public int? SalesOrderID { get; set; }

        [ApiMemberAttribute(Name = "SalesOrderKey", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Sales Order Key")]
        public string SalesOrderKey { get; set; }
    }
}
