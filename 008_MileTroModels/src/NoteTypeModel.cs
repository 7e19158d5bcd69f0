/*
 * Describes a note type by adding two flags to TypableBaseModel's shared fields. Both are
 * non-nullable bool, so a body that omits them leaves them false.
 */
namespace MileTro.Models
{
    using Interfaces.Models;
    using ServiceStack;

    /// <summary>
    /// Model for NoteType
    /// </summary>
    public class NoteTypeModel : TypableBaseModel, INoteTypeModel
    {
        [ApiMemberAttribute(Name = "IsPublic", Description = "Note Is Public", IsRequired = false, ParameterType = "body", DataType = "bool")]
        public bool IsPublic { get; set; }

        [ApiMemberAttribute(Name = "IsCustomer", Description = "Note Is Customer", IsRequired = false, ParameterType = "body", DataType = "bool")]
        public bool IsCustomer { get; set; }
    }
}
