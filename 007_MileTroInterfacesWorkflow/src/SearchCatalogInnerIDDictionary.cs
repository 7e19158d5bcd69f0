/*
 * Names a dictionary that maps integer IDs to search catalog entries.
 */
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
    public class SearchCatalogInnerIDDictionary : Dictionary<int, Models.ISearchProductCatalog>
    {
    }
}
