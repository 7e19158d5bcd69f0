/*
 * Links a primary product to an associated product, with an optional type, quantity, unit of
 * measure, sort order and attribute list. Each product side is carried three ways: as an ID, a key
 * and a full model. Explicit interface members expose the concrete models as interface types and
 * cast back to the concrete types on set.
 */
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class ProductAssociationModel : BaseModel, IProductAssociationModel
    {
        #region Type

        [ApiMember(Name = "TypeID", IsRequired = true, DataType = "int?", ParameterType = "body", Description = "Identifier for the Type of this object, optional")]
        public int? TypeID { get; set; }

        [ApiMember(Name = "Type", IsRequired = true, DataType = "TypeModel", ParameterType = "body", Description = "Model for Type of this object, optional")]
        public TypeModel Type { get; set; }
        /// <summary>
        /// This is an explicit implementation of the nullable-type interface. Its setter casts, so
        /// a value that is not a TypeModel throws InvalidCastException.
        /// </summary>
        ITypeModel IHaveANullableTypeBaseModel<ITypeModel>.Type { get { return Type; } set { Type = (TypeModel)value; } }

        [ApiMember(Name = "TypeKey", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Key for the Type of this object, read-only")]
        public string TypeKey { get; set; }

        [ApiMember(Name = "TypeName", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Name for the Type of this object, read-only")]
        public string TypeName { get; set; }

        #endregion Type

        /// <summary>
        /// Quantity is a nullable decimal, so fractional amounts such as 2.5 fit.
        /// </summary>
        public decimal? Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public int? SortOrder { get; set; }
        /// <summary>
        /// The product IDs are non-nullable ints and default to 0 when unset, unlike the nullable
        /// TypeID.
        /// </summary>
        public int PrimaryProductID { get; set; }
        public ProductModel PrimaryProduct { get; set; }
        /// <summary>
        /// The setter casts, so a non-ProductModel value throws InvalidCastException.
        /// AssociatedProduct below behaves the same way.
        /// </summary>
        IProductModel IProductAssociationModel.PrimaryProduct { get { return PrimaryProduct; } set { PrimaryProduct = (ProductModel)value; } }
        public string PrimaryProductKey { get; set; }
        public int AssociatedProductID { get; set; }
        public ProductModel AssociatedProduct { get; set; }
        IProductModel IProductAssociationModel.AssociatedProduct { get { return AssociatedProduct; } set { AssociatedProduct = (ProductModel)value; } }
        public string AssociatedProductKey { get; set; }

		#region Attributes

		[ApiMember(Name = "Attributes", IsRequired = false, DataType = "List<AttributeModel>", ParameterType = "body")]
		public List<AttributeModel> Attributes { get; set; }
		/// <summary>
		/// Interface view of Attributes. The getter builds a new list on each call, so adding to
		/// the returned list does not change this model. The setter copies the given list and casts
		/// every item to AttributeModel, throwing InvalidCastException at the first item of another
		/// type. Null maps to null both ways.
		/// </summary>
		List<IAttributeModel> IHaveAttributesBaseModel.Attributes
		{
			get
			{
				var list = this.Attributes;
				return list == null ? null : list.Cast<IAttributeModel>().ToList();
			}
			set
			{
				this.Attributes = value == null ? null : value.Cast<AttributeModel>().ToList();
			}
		}

		#endregion Attributes
	}
}
