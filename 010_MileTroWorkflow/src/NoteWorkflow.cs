/*
 * Gives a generic workflow what it needs for notes. A note carries text, a type and optional links
 * to a purchase order, sales order, account, user, sales invoice, sales quote or cart. On write,
 * the text, type and every link id are copied from the model to the entity. On search, the results
 * are narrowed by type and then by each link id in turn. Both overrides call the base version
 * first.
 */
using System;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;

namespace MileTro.Workflow
{
	/// <summary>
	/// Handles logic related to note functionality
	/// </summary>
	public class NoteWorkflow : WorkflowForBases<INoteModel, INoteSearchModel, INote, Note>, INoteWorkflow
	{
		///<inheritdoc/>
		protected override IQueryable<Note> FilterQueryByModelExtension(IQueryable<Note> query, INoteSearchModel search)
		{
			// Starts from the base filter, adds the shared filter for records that have a type,
			// then adds one filter per link id. Each filter is added onto the query the previous
			// step returned.
			return base.FilterQueryByModelExtension(query, search)
				.FilterByHaveATypeSearchModel<Note, NoteType>(search)
				.FilterNotesByPurchaseOrderID(search.PurchaseOrderID)
				.FilterNotesBySalesOrderID(search.SalesOrderID)
				.FilterNotesByAccountID(search.AccountID)
				.FilterNotesByUserID(search.UserID)
				.FilterNotesByInvoiceID(search.InvoiceID)
				.FilterNotesByQuoteID(search.QuoteID)
				.FilterNotesByCartID(search.CartID);
		}

		///<inheritdoc/>
		protected override void AssignAdditionalProperties(INote entity, INoteModel model, DateTime timestamp)
		{
			// Base fields are set first, then the note's own text, type and links.
			base.AssignAdditionalProperties(entity, model, timestamp);

			// Each field below is overwritten with the model's value, so whatever the model holds
			// for a link replaces what the entity had.
			entity.Note1 = model.Note1;
			entity.TypeID = model.TypeID;
			entity.PurchaseOrderID = model.PurchaseOrderID;
			entity.SalesOrderID = model.SalesOrderID;
			entity.AccountID = model.AccountID;
			entity.UserID = model.UserID;
			// The entity's SalesInvoiceID and SalesQuoteID are the fields the search side reaches
			// through InvoiceID and QuoteID.
			entity.SalesInvoiceID = model.SalesInvoiceID;
			entity.SalesQuoteID = model.SalesQuoteID;
			entity.CartID = model.CartID;
		}

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public NoteWorkflow() : base() { }
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="context"></param>
		public NoteWorkflow(IMileTroEntities context) : base(context) { }
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public NoteWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Queryable Expressions
		///<inheritdoc/>
		protected override IDbSet<Note> GetDbSet()
		{
			// Every note query starts from this set of the entity context.
			return EntityContext.Notes;
		}

		///<inheritdoc/>
		public override Func<Note, INoteModel> MapFromConcreteFull { get { return BaseModelMapper.MapNoteModelFromEntityFull; } }
		///<inheritdoc/>
		public override Func<Note, INoteModel> MapFromConcreteLite { get { return BaseModelMapper.MapNoteModelFromEntityLite; } }
		///<inheritdoc/>
		public override Func<Note, INoteModel> MapFromConcreteList { get { return BaseModelMapper.MapNoteModelFromEntityList; } }
		#endregion
	}
}
