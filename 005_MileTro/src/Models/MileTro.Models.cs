namespace MileTro.Models
{
    using MileTro.Interfaces.Models;

    /// <summary>
    /// Basic default implementation for <see cref="IPaging"/>.
    /// </summary>
    public class Paging : IPaging
    {
        /// <summary>
        /// Gets or sets the number of records in the page.
        /// </summary>
        public int? Size { get; set; }

        /// <summary>
        /// Gets or sets the beginning of the pagination, or the starting index, once ordered.
        /// </summary>
        public int? StartIndex { get; set; }
    }
}
