/*
 * Named event log entry with an optional data ID.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class EventLogModel : NameableBaseModel, IEventLogModel
    {
        public int? DataID { get; set; }
    }
}
