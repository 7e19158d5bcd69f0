namespace MileTro.Models
{
    using MileTro.Interfaces.Models;
    using System;

    /// <summary>
    /// This is the filter class
    /// </summary>
    public class Filter
        : IFilter
    {
        /// <summary>
        /// Gets or sets the name of this Filter.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value of this Filter
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets an optional image name for this filter.
        /// </summary>
        public string ImageName { get; set; }

        /// <summary>
        /// Gets or sets whether or not this is a Category Type
        /// </summary>
        public bool IsCategoryType { get; set; }

        /// <summary>
        /// Gets or sets whether or not this is a Product Attribute
        /// </summary>
        public bool IsProductAttribute { get; set; }

        /// <summary>
        /// Gets or sets whether or not this is a Category Attribute
        /// </summary>
        public bool IsCategoryAttribute { get; set; }

        /// <summary>
        /// Gets or sets whether or not this is a Parent
        /// </summary>
        public bool IsParent { get; set; }

        /// <summary>
        /// Gets or sets whether or not this is a Child
        /// </summary>
        public bool IsChild { get; set; }
    }
}
