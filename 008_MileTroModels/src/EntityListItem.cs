/*
 * Integer key and text value pair for entity lists.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class EntityListItem : IEntityListItem
    {
        public int Key { get; set; }
        public string Value { get; set; }
    }
}
