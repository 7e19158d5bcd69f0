/*
 * Search criteria for note types, extending TypableBaseSearchModel with two flags that mirror
 * NoteTypeModel's. Unlike the model's flags, these are bool?, so a search can leave either one
 * null instead of forcing it to true or false.
 */
namespace MileTro.Models
{
    using Interfaces.Models;
    using ServiceStack;

    /// <summary>
    /// Model json object containing search parameters for searching for note type and associations between note types and objects
    /// </summary>
    public class NoteTypeSearchModel : TypableBaseSearchModel, INoteTypeSearchModel
    {
        [ApiMemberAttribute(Name = "IsCustomer", IsRequired = false, DataType = "bool?", ParameterType = "body", AllowMultiple = false, Description = "Note was created by a Customer")]
        public bool? IsCustomer { get; set; }

        [ApiMemberAttribute(Name = "IsPublic", IsRequired = false, DataType = "bool?", ParameterType = "body", AllowMultiple = false, Description = "Note is visible to Customers")]
        public bool? IsPublic { get; set; }
    }
}
