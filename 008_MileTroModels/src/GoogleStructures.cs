/*
 * Two plain data holders: a file name with its text content, and a filter string with a filterable
 * flag.
 */
using System;
using System.Xml.Serialization;

namespace MileTro.Models
{
    public class CategoryExport
    {
        public string FileName { get; set; }
        public string Content { get; set; }
    }

    public class CategoryFilter : Interfaces.Models.ICategoryFilter
    {
        public string Filter { get; set; }
        public Boolean IsFilterable { get; set; }
    }
}
