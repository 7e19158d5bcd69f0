/*
 * Declares the contract for a company entity, adding to IBase one account and collections linking
 * it to products, images, categories, employees, skill ratings, favorites and vendors.
 */
namespace MileTro.Interfaces.DataModel
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using MileTro.DataModel;

    public interface ICompany : IBase
    {
        /// <summary>
        /// A single Account reference, unlike every other member here, which is a collection.
        /// </summary>
        Account Account { get; set; }
        ICollection<CompanyProduct> CompanyProducts { get; set; }
        ICollection<Product> Products { get; set; }
        ICollection<CompanyImage> CompanyImages { get; set; }
        ICollection<CompanyCategory> CompanyCategories { get; set; }
        ICollection<Employee> Employees { get; set; }
        ICollection<CompanySkillRating> CompanySkillRatings { get; set; }
        ICollection<Favorite> Favorites { get; set; }
        ICollection<Vendor> Vendors { get; set; }
    }
}
