/*
 * Builds a CSV export of one category: a fixed header row and one quoted data row, each ending in
 * CRLF, with the file name built from the category ID.
 */
namespace MileTro.Framework.Categories
{
    using System;
    using System.Linq;
    using MileTro.Interfaces.Models;

    /// <summary>
    /// A category as a CSV file (GET /Category/{ID}/Export)
    /// </summary>
    public class CategoryExport
    {
        public string FileName { get; set; }
        public string Content { get; set; }

        public static CategoryExport Export(ICategoryModel category)
        {
            if (category == null) throw new ArgumentException("Category not found");
            // Value order must match the header columns. Each value is quoted with inner quotes
            // doubled, so a"b becomes "a""b"; null becomes an empty quoted field.
            var values = new object[] { category.ID, category.CustomKey, category.Name, category.DisplayName, category.Description, category.SortOrder, category.IsVisible, category.IncludeInMenu };
            return new CategoryExport
            {
                FileName = $"Category-{category.ID}.csv",
                Content = "ID,CustomKey,Name,DisplayName,Description,SortOrder,IsVisible,IncludeInMenu\r\n"
                    + string.Join(",", values.Select(v => "\"" + (v?.ToString() ?? string.Empty).Replace("\"", "\"\"") + "\"")) + "\r\n"
            };
        }
    }
}
