using MileTro.Interfaces.Framework;
using ServiceStack;

namespace MileTro.Framework
{
    /// <summary>
    /// Interface for class that supports ID
    /// </summary>
    public class ImplementsID : IImplementsID
    {
        /// <summary>
        /// ID of item
        /// </summary>
        [ApiMember(Name = "ID", Description = "ID", ParameterType = "path", DataType = "int", IsRequired = true)]
        public int ID { get; set; }
    }
}
