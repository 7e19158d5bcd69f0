/*
 * Plain data holder exposing a name and numeric ID through IACONhcp.
 */
using ServiceStack;

using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class ACONhcp : IACONhcp
	{
        public string Name { get; set; }
        public int ID { get; set; }
        
    }
}
