/*
 * Carries the optional filters for a note search, sent in the request body on top of whatever
 * BaseSearchModel supplies. Every property is nullable and marked not required, so a request sets
 * only the filters it needs. The ApiMember attributes describe each field in the ServiceStack API
 * metadata. Type filters come as include/exclude pairs on the note type's ID, key, name and
 * display name, and each exclusion has a single-value form and an array form. These are followed
 * by IDs of records a note can be associated with.
 */
namespace MileTro.Models
{
    using Interfaces.Models;
    using ServiceStack;

    /// <summary>
    /// Model json object containing search parameters for searching for notes andassociations between notes and objects
    /// </summary>
    public class NoteSearchModel : BaseSearchModel, INoteSearchModel
    {
        [ApiMemberAttribute(Name = "TypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects")]
        public int? TypeID { get; set; }
        
        /// <summary>
        /// A single exclusion value. The array form follows it, so a request may send one, the
        /// other, or both.
        /// </summary>
        [ApiMemberAttribute(Name = "ExcludedTypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects to specifically exclude")]
        public int? ExcludedTypeID { get; set; }

        /// <summary>
        /// The element type is int?, so the array can contain null entries as well as being null
        /// itself.
        /// </summary>
        [ApiMemberAttribute(Name = "ExcludedTypeIDs", DataType = "int?[]", ParameterType = "body", IsRequired = false, Description = "The Type IDs for objects to specifically exclude")]
        public int?[] ExcludedTypeIDs { get; set; }

        /// <summary>
        /// A type can also be matched by key, name or display name. Each is a separate nullable
        /// field, and several may be set in the same request.
        /// </summary>
        [ApiMemberAttribute(Name = "TypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects")]
        public string TypeKey { get; set; }

        [ApiMemberAttribute(Name = "ExcludedTypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects to specifically exclude")]
        public string ExcludedTypeKey { get; set; }

        [ApiMemberAttribute(Name = "ExcludedTypeKeys", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Keys for objects to specifically exclude")]
        public string[] ExcludedTypeKeys { get; set; }

        [ApiMemberAttribute(Name = "TypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects")]
        public string TypeName { get; set; }

        [ApiMemberAttribute(Name = "ExcludedTypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects to specifically exclude")]
        public string ExcludedTypeName { get; set; }

        [ApiMemberAttribute(Name = "ExcludedTypeNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Names for objects to specifically exclude")]
        public string[] ExcludedTypeNames { get; set; }

        [ApiMemberAttribute(Name = "TypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects")]
        public string TypeDisplayName { get; set; }

        [ApiMemberAttribute(Name = "ExcludedTypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects to specifically exclude")]
        public string ExcludedTypeDisplayName { get; set; }

        [ApiMemberAttribute(Name = "ExcludedTypeDisplayNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Display Names for objects to specifically exclude")]
        public string[] ExcludedTypeDisplayNames { get; set; }

        /// <summary>
        /// From here on the filters are IDs of records a note may be linked to. Each is nullable,
        /// so a request may set any combination of them or none.
        /// </summary>
        [ApiMemberAttribute(Name = "PurchaseOrderID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "")]
        public int? PurchaseOrderID { get; set; }

        [ApiMemberAttribute(Name = "SalesOrderID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "")]
        public int? SalesOrderID { get; set; }

        [ApiMemberAttribute(Name = "AccountID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "")]
        public int? AccountID { get; set; }

        [ApiMemberAttribute(Name = "UserID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "")]
        public int? UserID { get; set; }

        [ApiMemberAttribute(Name = "InvoiceID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "")]
        public int? InvoiceID { get; set; }

        [ApiMemberAttribute(Name = "QuoteID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "")]
        public int? QuoteID { get; set; }

        [ApiMemberAttribute(Name = "CartID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "")]
        public int? CartID { get; set; }
    }
}
