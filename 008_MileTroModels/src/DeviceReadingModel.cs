/*
 * Defines one glucose or ketone reading, and a dashboard that returns a page of readings with
 * summary figures. A reading keeps its local, unzoned time, the raw reading text, ketone and
 * manual-entry flags, and its device by ID, model, number and custom key. Date, Time, DayOfTheWeek
 * and ReadingDateUnix are computed from ReadingDate on every read and have no setters.
 */
using MileTro.Interfaces.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.Contracts;
using ServiceStack;

namespace MileTro.Models
{
    public class DeviceReadingModel : BaseModel, IDeviceReadingModel
    {
        [ApiMember(Name = "TypeID", DataType = "int?", ParameterType = "body", Description = "Identifier for the Type of this object, optional", IsRequired = true)]
        public int TypeID { get; set; }
        [ApiMember(Name = "Type", DataType = "TypeModel", ParameterType = "body", Description = "Model for Type of this object, optional", IsRequired = true)]
        public DeviceReadingTypeModel Type { get; set; }
        IDeviceReadingTypeModel IHaveATypeBaseModel<IDeviceReadingTypeModel>.Type { get { return Type; } set { Type = (DeviceReadingTypeModel)value; } }

        [ApiMember(Name = "TypeKey", DataType = "string", ParameterType = "body", Description = "Key for the Type of this object, read-only", IsRequired = true)]
        public string TypeKey { get; set; }
        [ApiMember(Name = "TypeName", DataType = "string", ParameterType = "body", Description = "Name for the Type of this object, read-only", IsRequired = true)]
        public string TypeName { get; set; }

        /// <summary>
        /// Date of reading on local time
        /// Kind of time is DateTimeKind.Unspecified
        /// </summary>
        public DateTime ReadingDate { get; set; }
        /// <summary>
        /// Recomputed from ReadingDate on every get; with no setter, a value sent in is not stored.
        /// </summary>
        public long ReadingDateUnix { get { return ReadingDate.ServerLocalToUnixMilliseconds(); } }
        public string Reading { get; set; }
        public bool IsKetone { get; set; }
        public string Note { get; set; }
        public string SubType { get; set; }
        public bool ManualEntry { get; set; }

        public int? UserId { get; set; }
        public int? DeviceID { get; set; }
        public DeviceModel Device { get; set; }
        public string DeviceNumber { get; set; }
        /// <summary>
        /// enum{LO, HI, O, N}, Use for hi/low flag
        /// </summary>
        public string LHFlag{ get; set; }
        IDeviceModel IDeviceReadingModel.Device { get { return Device; } set { Device = (DeviceModel)value; } }
        public string DeviceCustomKey { get; set; }

        #region Added for Activity and Readings Module
        /// <summary>
        /// Get seperated date time
        /// </summary>
        public string Date { get { return (ReadingDate != DateTime.MinValue) ? ReadingDate.ToString("MM/dd/yyyy") : string.Empty; } }
        /// <summary>
        /// Like Date, returns an empty string when ReadingDate is DateTime.MinValue, the default
        /// for an unset value; otherwise 14:05 becomes "02:05 PM", with the AM/PM designator taken
        /// from the current culture.
        /// </summary>
        public string Time { get { return (ReadingDate != DateTime.MinValue) ? ReadingDate.ToString("hh:mm tt") : string.Empty; } }
        /// <summary>
        /// DayOfWeek.ToString gives the enum name, such as "Monday", whatever the culture.
        /// </summary>
        public string DayOfTheWeek { get { return (ReadingDate != DateTime.MinValue) ? ReadingDate.DayOfWeek.ToString() : string.Empty; } }
        #endregion
    }

    /// <summary>
    /// Summary for one set of readings: counts below, within and above target, the total count, and
    /// their mean and standard deviation.
    /// </summary>
    public class MeterResult : IMeterResult
    {
        public int Below { get; set; }
        public int InTarget { get; set; }
        public int Above { get; set; }
        public int NumberOfReadings { get; set; }
        public decimal Average { get; set; }
        public decimal StandardDeviation { get; set; }
    }

    /// <summary>
    /// One page of readings with paging counts and summaries for pre-meal, post-meal and all
    /// readings; OverValue and UnderValue are held as text.
    /// </summary>
    public class DashboardModel : IDashboardModel
    {
        public int TotalPages { get; set; }
        public int CurrentPage { get; set; }
        public int TotalCount { get; set; }
        public int CurrentCount { get; set; }
        public string OverValue { get; set; }
        public string UnderValue { get; set; }
        public bool? IsKetone { get; set; }

        public List<DeviceReadingModel> Results { get; set; }
        List<IDeviceReadingModel> IDashboardModel.Results
        {
            // Each get builds a new list; assigning a list with any element that is not a
            // DeviceReadingModel throws InvalidCastException, and null stays null.
            get { return Results?.ToList<IDeviceReadingModel>(); }
            set { Results = value != null ? value.Cast<DeviceReadingModel>().ToList() : null; }
        }

        public MeterResult PreMeal { get; set; }
        IMeterResult IDashboardModel.PreMeal { get { return PreMeal; } set { PreMeal = (MeterResult)value; } }

        public MeterResult PostMeal { get; set; }
        IMeterResult IDashboardModel.PostMeal { get { return PostMeal; } set { PostMeal = (MeterResult)value; } }

        public MeterResult All { get; set; }
        IMeterResult IDashboardModel.All { get { return All; } set { All = (MeterResult)value; } }
    }
}
