/*
 * Turns cart, category and general attribute entities into attribute models through the generated
 * Lite and List mappers, and also offers category attributes as an expression tree that flattens
 * each row with its value and attribute.
 */
using System;
using System.Linq.Expressions;
using MileTro.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Models;

namespace MileTro.Mapper
{
	/// <summary>Maps the attribute entities to AttributeModel; CategoryAttributeMapExpr is the form EF can run inside a projection.</summary>
	public static class AttributeMapper
	{
		public static IAttributeModel CartAttributeMap(CartAttribute entity) => entity.MapCartAttributeModelFromEntityLite();

		public static IAttributeModel CategoryAttributeMap(CategoryAttribute entity) => entity.MapCategoryAttributeModelFromEntityLite();

		public static IAttributeModel MapListing(GeneralAttribute entity) => entity.MapGeneralAttributeModelFromEntityList();

		/// <summary>
		/// It uses only member reads and no method calls, so the whole projection can be translated
		/// into the query; the attribute name is reached two hops away through
		/// AttributeValue.Attribute.
		/// </summary>
		public static readonly Expression<Func<CategoryAttribute, AttributeModel>> CategoryAttributeMapExpr = a => new AttributeModel
		{
			ID = a.ID,
			CustomKey = a.CustomKey,
			Active = a.Active,
			CreatedDate = a.CreatedDate,
			SortOrder = a.SortOrder,
			AttributeID = a.AttributeValue.AttributeID,
			Name = a.AttributeValue.Attribute.Name,
			ValueID = a.AttributeValueID,
			ValueKey = a.AttributeValue.CustomKey,
			Value = a.AttributeValue.Value,
		};
	}
}
