namespace MileTro.Core
{
    using System.Collections.Generic;
    
    /// <summary>
    /// Specialized Dictionary to serialize attributes stores by entities using the Entity Attribute Value (EAV) pattern.
    /// </summary>
    public class SerializableAttributesDictionary : Dictionary<string, object>
    {
    }
}
