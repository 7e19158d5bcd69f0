/*
 * Represents a company in Companies.Company as a one-to-one extension of an Account, because its
 * primary key is also the foreign key to that Account. The constructor seeds every related
 * collection with an empty HashSet, so items can be added to a new instance without null checks.
 * Each collection property only exposes its backing field, so Entity Framework can track and
 * lazy-load it.
 */
namespace MileTro.DataModel
{
	#region using
	using Interfaces.DataModel;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	#endregion

	[Table("Companies.Company")]
	public class Company : ICompany
	{
		#region Generated Code
		#region Constructors
		public Company()
		{
			// HashSet drops duplicates by each type's Equals, so adding the same instance twice
			// keeps one entry; the setters below can swap in any collection, including null.
			this.companyProducts = new HashSet<CompanyProduct>();
			this.products = new HashSet<Product>();
			this.companyImages = new HashSet<CompanyImage>();
			this.companyCategories = new HashSet<CompanyCategory>();
			this.employees = new HashSet<Employee>();
			this.companySkillRatings = new HashSet<CompanySkillRating>();
			this.favorites = new HashSet<Favorite>();
			this.vendors = new HashSet<Vendor>();
		}
		#endregion

		#region Primitive Properties
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// Unlike the other entities, no smalldatetime column type is set here, so the provider's
		/// default date type applies.
		/// </summary>
		public DateTime CreatedDate { get; set; }

		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		/// <summary>
		/// DatabaseGeneratedOption.None means the database never assigns ID; it must be set to the
		/// linked Account's ID before saving, so the two rows share one key value.
		/// </summary>
		[Key]
		[ForeignKey("Account")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int ID { get; set; }

		public virtual Account Account { get; set; }
		public virtual ICollection<CompanyProduct> CompanyProducts
		{
			get { return companyProducts; }
			set { companyProducts = value; }
		}

		/// <summary>
		/// Products is a direct collection kept beside CompanyProducts; nothing here keeps the two
		/// in step.
		/// </summary>
		public virtual ICollection<Product> Products
		{
			get { return products; }
			set { products = value; }
		}

		public virtual ICollection<CompanyImage> CompanyImages
		{
			get { return companyImages; }
			set { companyImages = value; }
		}

		public virtual ICollection<CompanyCategory> CompanyCategories
		{
			get { return companyCategories; }
			set { companyCategories = value; }
		}

		public virtual ICollection<Employee> Employees
		{
			get { return employees; }
			set { employees = value; }
		}

		public virtual ICollection<CompanySkillRating> CompanySkillRatings
		{
			get { return companySkillRatings; }
			set { companySkillRatings = value; }
		}

		public virtual ICollection<Favorite> Favorites
		{
			get { return favorites; }
			set { favorites = value; }
		}

		public virtual ICollection<Vendor> Vendors
		{
			get { return vendors; }
			set { vendors = value; }
		}
		#endregion
		#endregion

		#region Navigation Properties
		private ICollection<CompanyProduct> companyProducts;
		private ICollection<Product> products;
		private ICollection<CompanyImage> companyImages;
		private ICollection<CompanyCategory> companyCategories;
		private ICollection<Employee> employees;
		private ICollection<CompanySkillRating> companySkillRatings;
		private ICollection<Favorite> favorites;
		private ICollection<Vendor> vendors;
		#endregion
	}
}
