/*
 * Describes a user's meter with an optional type, a version and a friendly name, its owner by ID,
 * model and custom key, and the readings taken on it. Explicit interface properties expose these
 * links to interface callers and cast on set, so only the concrete models in this namespace can be
 * assigned.
 */
using MileTro.Interfaces.Models;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using System.Diagnostics.Contracts;

namespace MileTro.Models
{
    public class DeviceModel : BaseModel, IDeviceModel
    {
        [ApiMember(Name = "TypeID", DataType = "int?", ParameterType = "body", Description = "Identifier for the Type of this object, optional", IsRequired = true)]
        public int? TypeID { get; set; }
        [ApiMember(Name = "Type", DataType = "TypeModel", ParameterType = "body", Description = "Model for Type of this object, optional", IsRequired = true)]
        public TypeModel Type { get; set; }
        ITypeModel IHaveANullableTypeBaseModel<ITypeModel>.Type { get { return Type; } set { Type = (TypeModel)value; } }

        [ApiMember(Name = "TypeKey", DataType = "string", ParameterType = "body", Description = "Key for the Type of this object, read-only", IsRequired = true)]
        public string TypeKey { get; set; }
        [ApiMember(Name = "TypeName", DataType = "string", ParameterType = "body", Description = "Name for the Type of this object, read-only", IsRequired = true)]
        public string TypeName { get; set; }

        /// <summary>
        /// Identifies a type of meter, like MIO Infinity, Taidoc,
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Friendly name of the device.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// UserID is nullable, so a device may have no owner.
        /// </summary>
        public int? UserID { get; set; }
        public UserModel User { get; set; }
        IUserModel IDeviceModel.User { get { return User; } set { User = (UserModel)value; } }

        public string UserCustomKey { get; set; }

        public List<DeviceReadingModel> DeviceReadings { get; set; }
        List<IDeviceReadingModel> IDeviceModel.DeviceReadings
        {
            // Each get builds a new list, so adding to the returned list leaves DeviceReadings
            // unchanged; a null list stays null.
            get { return DeviceReadings?.ToList<IDeviceReadingModel>(); }
            // The cast throws InvalidCastException if any element is not a DeviceReadingModel;
            // assigning null clears the list.
            set { DeviceReadings = value != null ? value.Cast<DeviceReadingModel>().ToList() : null; }
        }
    }
}
