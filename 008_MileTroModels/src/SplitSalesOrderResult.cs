namespace MileTro.Models
{
    using Interfaces.Models;
    using System.Collections.Generic;

    /// <summary>
    /// <see cref="ISplitSalesOrderResult" />
    /// </summary>
    public class SplitSalesOrderResult : ISplitSalesOrderResult
    {
        /// <summary>
        /// <see cref="ISplitSalesOrderResult.Succeeded" />
        /// </summary>
        public bool Succeeded { get; set; }

        /// <summary>
        /// <see cref="ISplitSalesOrderResult.Messages" />
        /// </summary>
        public List<string> Messages { get; set; }
    }
}
