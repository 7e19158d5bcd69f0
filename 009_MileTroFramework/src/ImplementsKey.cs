using MileTro.Interfaces.Framework;
using ServiceStack;

namespace MileTro.Framework
{
    /// <summary>
    /// Interface for class that supports Key
    /// </summary>
    public class ImplementsKey : IImplementsKey
    {
        /// <summary>
        /// Public Key of item
        /// </summary>
        [ApiMember(Name = "Key", Description = "Key", ParameterType = "path", DataType = "string", IsRequired = true)]
        public string Key { get; set; }
    }
}
