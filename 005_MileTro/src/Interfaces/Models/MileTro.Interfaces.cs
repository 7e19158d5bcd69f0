namespace MileTro.Interfaces.Models
{ 
    /// <summary>
    /// Common contract for data that would pass through a convention and infrastructure wise for lists of entities.
    /// </summary>
    public interface IPaging
    {
        /// <summary>
        /// Gets or sets the number of records in the page.
        /// </summary>
        int? Size { get; set; }

        /// <summary>
        /// Gets or sets the beginning of the pagination, or the starting index, once ordered.
        /// </summary>
        int? StartIndex { get; set; }
    }
}
