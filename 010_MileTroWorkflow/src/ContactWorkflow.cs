/*
 * Specializes the generic base workflow for Contact entities. It supplies three
 * Contact-to-IContactModel mappers, points the base at the Contacts set of the entity context, and
 * adds a ContactType filter after the base search filters.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Searching;
using System;
using System.Data.Entity;
using System.Linq;

namespace MileTro.Workflow
{
	public class ContactWorkflow : WorkflowForBases<IContactModel, IContactSearchModel, IContact, Contact>, IContactWorkflow
	{
		#region Properties

		public override Func<Contact, IContactModel> MapFromConcreteFull => Mapper.BaseModelMapper.MapContactModelFromEntityFull;

		public override Func<Contact, IContactModel> MapFromConcreteLite => Mapper.BaseModelMapper.MapContactModelFromEntityLite;

		public override Func<Contact, IContactModel> MapFromConcreteList => Mapper.BaseModelMapper.MapContactModelFromEntityList;

		#endregion Properties

		#region Constructors

		/// <summary>
		/// The parameterless form leaves context setup entirely to the base constructor; the other
		/// two forward their contexts unchanged.
		/// </summary>
		public ContactWorkflow() { }

		public ContactWorkflow(IMileTroEntities context) : base(context) { }

		public ContactWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#endregion Constructors

		#region Functions

		protected override IQueryable<Contact> FilterQueryByModelExtension(
			IQueryable<Contact> query,
			IContactSearchModel search)
		{
			// The base filters run first and the ContactType filter is chained onto their result,
			// so both narrow the same query.
			return base.FilterQueryByModelExtension(query, search)
				.FilterByNullableHaveATypeSearchModel<Contact, ContactType>(search)
				;
		}

		#endregion Functions

		#region EF Context Access

		/// <summary>
		/// Being expression-bodied, this reads Contacts from EntityContext on every call instead of
		/// caching it.
		/// </summary>
		protected override IDbSet<Contact> GetDbSet() => EntityContext.Contacts;

		#endregion EF Context Access
	}
}
