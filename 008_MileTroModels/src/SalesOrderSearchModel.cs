namespace MileTro.Models
{
    using Interfaces.Models;

    /// <summary>
    /// <see cref="ISalesOrderSearchModel"/>
    /// </summary>
    public class SalesOrderSearchModel : SalesCollectionBaseSearchModel, ISalesOrderSearchModel
    {
        /// <summary>
        /// <see cref="ISalesOrderSearchModel.ProductKey"/>
        /// </summary>
        public string ProductKey { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderSearchModel.TrackingNumber"/>
        /// </summary>
        public string TrackingNumber { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderSearchModel.Phone"/>
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderSearchModel.FirstName"/>
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderSearchModel.LastName"/>
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderSearchModel.Email"/>
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderSearchModel.PostalCode"/>
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderSearchModel.UserExternalID"/>
        /// </summary>
        public string UserExternalID { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderSearchModel.AccountID"/>
        /// </summary>
        public int? AccountID { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderSearchModel.ItemStatusName"/>
        /// </summary>
        public string ItemStatusName { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderSearchModel.StatusExclusion"/>
        /// </summary>
        public string StatusExclusion { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderSearchModel.ItemStatusExclusions"/>
        /// </summary>
        public string ItemStatusExclusions { get; set; }
    }
}
