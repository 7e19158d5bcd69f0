namespace MileTro.Core.Enums
{
    /// <summary>
    /// The types of file objects to relate to entities in the core.
    /// </summary>
    public enum FileEntityType
    {
        /// <summary>Supporting documentation for a product.</summary>
        ProductDocument,
        
        /// <summary>An image of a product.</summary>
        ProductImage,
        
        /// <summary>Supporting documentation for a category.</summary>
        CategoryDocument,
        
        /// <summary>An image of a category.</summary>
        CategoryImage,
        
        /// <summary>A general document.</summary>
        Document,
        
        /// <summary>An image for an Account.</summary>
        AccountImage,
        
        /// <summary>An image for a Contact.</summary>
        ContactImage
    }
}
