namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ICategory : INameableBase, IHaveATypeBase<CategoryType>, IHaveAParentBase<Category>, IHaveAttributeValuesBase<CategoryAttribute>, IHaveSeoBase
	{
		string DisplayName { get; set; }
		int? SortOrder { get; set; }
		bool IsVisible { get; set; }
		bool IncludeInMenu { get; set; }
		decimal? HandlingCharge { get; set; }
		string HeaderContent { get; set; }
		string SidebarContent { get; set; }
		string FooterContent { get; set; }
		ICollection<CategoryImage> Images { get; set; }
		ICollection<CategoryFile> Documents { get; set; }
		ICollection<CategoryReview> Reviews { get; set; }
		ICollection<ProductCategory> ProductCategories { get; set; }
	}
}
