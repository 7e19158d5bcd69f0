/*
 * Abstract base giving paged search results their total row count and start index.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public abstract class PagedSearchResult : IPagedSearchResult
    {
        public int totalRowCount { get; set; }
        public int startIndex { get; set; }
    }
}
