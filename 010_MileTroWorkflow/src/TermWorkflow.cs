namespace MileTro.Workflow
{
	using DataModel;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using Mapper;
	using System;
	using System.Data.Entity;
	using System.Linq;

	/// <summary>Term workflow methods.</summary>
	public class TermWorkflow
	: WorkflowForBases<ITermModel, ITermSearchModel, ITerm, Term>
	, ITermWorkflow
	{
		/// <summary>Initializes a new instance of the <see cref="TermWorkflow"/> class.</summary>
		public TermWorkflow()
		{
		}

		/// <summary>Initializes a new instance of the <see cref="TermWorkflow"/> class.</summary>
		/// <param name="context">The context.</param>
		public TermWorkflow(IMileTroEntities context)
		: base(context)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="TermWorkflow" /> class.</summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		public TermWorkflow(IMileTroEntities context, IMileTroEntities altContext)
		: base(context, altContext)
		{
		}

		/// <summary>Gets the database set of terms.</summary>
		/// <returns>IDbSet{Term}.</returns>
		protected override IDbSet<Term> GetDbSet()
			=> EntityContext.Terms;

		/// <summary>A Func to assign a mapping from a Term to a concrete ITermModel Full implementation.</summary>
		public override Func<Term, ITermModel> MapFromConcreteFull
			=> BaseModelMapper.MapTermModelFromEntityFull;

		/// <summary>A Func to assign a mapping from a Term to a concrete ITermModel Lite implementation.</summary>
		public override Func<Term, ITermModel> MapFromConcreteLite
			=> BaseModelMapper.MapTermModelFromEntityLite;

		/// <summary>A Func to assign a mapping from a Term to a concrete ITermModel List implementation.</summary>
		public override Func<Term, ITermModel> MapFromConcreteList
			=> BaseModelMapper.MapTermModelFromEntityList;
	}
}
