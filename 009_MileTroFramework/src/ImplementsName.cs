using MileTro.Interfaces.Framework;
using ServiceStack;

namespace MileTro.Framework
{
    /// <summary>
    /// Interface for class that supports Name
    /// </summary>
    public class ImplementsName : IImplementsName
    {
        /// <summary>
        /// Name of item
        /// </summary>
        [ApiMember(Name = "Name", Description = "Name", ParameterType = "path", DataType = "string", IsRequired = true)]
        public string Name { get; set; }
    }
}
