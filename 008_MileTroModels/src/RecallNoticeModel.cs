/*
 * Models a product recall notice and the product lines under it, each exposed as concrete types
 * and, through explicit interface members, as the Interfaces.Models abstractions. Those interface
 * members bridge the two by returning the stored object or a new list, and by casting assigned
 * values back to the concrete classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class RecallNoticeModel : NameableBaseModel, IRecallNoticeModel
    {
        public string Reason { get; set; }
        public string Quantity { get; set; }
        public string Effected { get; set; }
        public string Status { get; set; }
        public string EventID { get; set; }
        public DateTime? InitiationDate { get; set; }
        public DateTime? ClassificationDate { get; set; }
        public DateTime? TerminationDate { get; set; }
        public DateTime? ReportDate { get; set; }

        public int? MailToAddressID { get; set; }
        public AddressModel MailToAddress { get; set; }
        /// <summary>
        /// Setter casts to AddressModel: null passes through, but any other IAddressModel
        /// implementation throws InvalidCastException.
        /// </summary>
        IAddressModel IRecallNoticeModel.MailToAddress
        {
            get { return this.MailToAddress; }
            set { this.MailToAddress = (AddressModel)value; }
        }

        public List<RecallNoticeProductModel> RecallNoticeProducts { get; set; }
        /// <summary>
        /// The getter builds a new list on each call, so adding to it through the interface leaves
        /// RecallNoticeProducts unchanged. Cast runs lazily inside ToList, so an element of another
        /// type throws before the assignment and the old list stays.
        /// </summary>
        List<IRecallNoticeProductModel> IRecallNoticeModel.RecallNoticeProducts
        {
            get { return this.RecallNoticeProducts == null ? null : this.RecallNoticeProducts.Cast<IRecallNoticeProductModel>().ToList(); }
            set { this.RecallNoticeProducts = value == null ? null : value.Cast<RecallNoticeProductModel>().ToList(); }
        }
    }

    public class RecallNoticeProductModel : BaseModel, IRecallNoticeProductModel
    {
        public decimal? Quantity { get; set; }
        public int RecallNoticeID { get; set; }
        public RecallNoticeModel RecallNotice { get; set; }
        /// <summary>
        /// Same cast rule as MailToAddress: only a RecallNoticeModel or null can be assigned, and
        /// Product below follows it with ProductModel.
        /// </summary>
        IRecallNoticeModel IRecallNoticeProductModel.RecallNotice
        {
            get { return this.RecallNotice; }
            set { this.RecallNotice = (RecallNoticeModel)value; }
        }
        public int ProductID { get; set; }
        public ProductModel Product { get; set; }
        IProductModel IRecallNoticeProductModel.Product
        {
            get { return this.Product; }
            set { this.Product = (ProductModel)value; }
        }
    }
}
