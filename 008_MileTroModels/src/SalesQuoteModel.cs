/*
 * Sales quote with optional notes and links to sales orders, on top of the fields inherited from
 * SalesCollectionBaseModel.
 */
namespace MileTro.Models
{
    using global::MileTro.Interfaces.Models;
    using ServiceStack;
    using System.Collections.Generic;
    using System.Linq;

    public class SalesQuoteModel : SalesCollectionBaseModel, ISalesQuoteModel
    {
        #region Implementation of IHaveNotesBase
        [ApiMember(Name = "Notes", IsRequired = false, DataType = "List<NoteModel>", ParameterType = "body", Description = "Notes for the object, optional")]
        public List<NoteModel> Notes { get; set; }
        /// <summary>
        /// The getter returns a new list, so Add or Remove through IHaveNotesBaseModel leaves Notes
        /// unchanged; assign the property instead. The setter throws InvalidCastException from
        /// ToList on any element that is not a NoteModel, and the old list stays.
        /// </summary>
        List<INoteModel> IHaveNotesBaseModel.Notes
        {
            get { return this.Notes == null ? null : this.Notes.Cast<INoteModel>().ToList(); }
            set { this.Notes = value == null ? null : value.Cast<NoteModel>().ToList(); }
        }
        #endregion

        public List<SalesQuoteSalesOrderModel> AssociatedSalesOrders { get; set; }

        /// <summary>
        /// Copies and casts like Notes: null maps to null, and only SalesQuoteSalesOrderModel
        /// elements are accepted.
        /// </summary>
        List<ISalesQuoteSalesOrderModel> ISalesQuoteModel.AssociatedSalesOrders
        {
            get { return this.AssociatedSalesOrders == null ? null : this.AssociatedSalesOrders.Cast<ISalesQuoteSalesOrderModel>().ToList(); }
            set { this.AssociatedSalesOrders = value == null ? null : value.Cast<SalesQuoteSalesOrderModel>().ToList(); }
        }
    }
}
