/*
 * Selects readings for one user between a start and an end date. It can also include manually
 * entered readings and hi/low flag data, and it chooses a reading kind by text.
 */
using System;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
    public class DeviceSearchModel : BaseSearchModel, IDeviceSearchModel
    {
        #region Search properties
        /// <summary>
        /// DateTime is not nullable, so an omitted date arrives as DateTime.MinValue even though
        /// the date is marked required.
        /// </summary>
        [ApiMember(Name = "StartDate", DataType = "DateTime", ParameterType = "body", Description = "Start date", IsRequired = true)]
        public DateTime StartDate { get; set; }
        [ApiMember(Name = "EndDate", DataType = "DateTime", ParameterType = "body", Description = "end date", IsRequired = true)]
        public DateTime EndDate { get; set; }
        [ApiMember(Name = "UserID", DataType = "int", ParameterType = "body", Description = "user id", IsRequired = true)]
        public int UserID { get; set; }
        [ApiMember(Name = "IncludeManual", DataType = "bool", ParameterType = "body", Description = "Include manual input data(Activity)", IsRequired = false)]
        public bool IncludeManual { get; set; }
        /// <summary>
        /// Documented to the API as ReadingType, though the property is QueryType; its description
        /// says null or All selects every reading.
        /// </summary>
        [ApiMember(Name = "ReadingType", DataType = "string", ParameterType = "body", Description = "Query reading type: null or All - get all data(default); Glucose - only glucose reading; Kteone - only ketone reading;", IsRequired = false)]
        public string QueryType { get; set; }
        [ApiMember(Name = "IncludeLHFlag", DataType = "bool", ParameterType = "body", Description = "Include Hi/Lo Flags data", IsRequired = false)]
        public bool IncludeLHFlag { get; set; }
        //Extra argument for caching
        [ApiMember(Name = "Action", DataType = "string", ParameterType = "body", IsRequired = false)]
        public string Action { get; set; }
        #endregion
    }
}
