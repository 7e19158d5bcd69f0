/*
 * Pairs a string Value with a type, given as a TypeID, a TypeModel, or a read-back TypeKey and
 * TypeName. ServiceStack ApiMember attributes document each type field for the generated API
 * metadata.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
    public class SettingModel : BaseModel, ISettingModel
    {
        /// <summary>
        /// ApiMember only documents the member; nothing in this class checks that TypeID or Type is
        /// set.
        /// </summary>
        [ApiMember(Name = "TypeID", DataType = "int", ParameterType = "body", IsRequired = true
           , Description = "Identifier for the Type of this Setting, required if no TypeModel present")]
        public int TypeID { get; set; }
        [ApiMember(Name = "Type", DataType = "TypeModel", ParameterType = "body", IsRequired = true
            , Description = "Model for Type of this Setting, required if no TypeID present")]
        public TypeModel Type { get; set; }
        /// <summary>
        /// Explicit IHaveATypeBaseModel implementation; the setter casts, so any ITypeModel that is
        /// not a TypeModel throws InvalidCastException.
        /// </summary>
        ITypeModel IHaveATypeBaseModel<ITypeModel>.Type
        {
            get { return Type; }
            set { Type = (TypeModel) value; }
        }
        [ApiMember(Name = "TypeKey", DataType = "string", ParameterType = "body", IsRequired = true
            , Description = "Key for the Type of this Setting, read-only")]
        public string TypeKey { get; set; }
        [ApiMember(Name = "TypeName", DataType = "string", ParameterType = "body", IsRequired = true
            , Description = "Name for the Type of this Setting, read-only")]
        public string TypeName { get; set; }
        public string Value { get; set; }
    }
}
