/*
 * Supplies the Document-specific parts of a WorkflowForBases: the documents DbSet and three
 * mappers from DataModel.Document to IFileModel. The IFileModel and IFileSearchModel types are
 * shared with the audio, image and file-data workflows, so all four hand back the same model
 * interface.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
    using Interfaces.DataModel;
    using Interfaces.Workflow;
    using Interfaces.Models;
    using DataModel = MileTro.DataModel;

	public class DocumentWorkflow : WorkflowForBases<IFileModel, IFileSearchModel, IDocument, DataModel.Document>, IDocumentWorkflow
    {
        #region Constructor and DI

        public DocumentWorkflow() : base() { }

        public DocumentWorkflow(IMileTroEntities context) : base(context) { }

        public DocumentWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

        #endregion

        #region Methods

        protected override IDbSet<DataModel.Document> GetDbSet()
		{
			return EntityContext.Documents;
		}

		#endregion

		#region Maps to objects

		/// <summary>
		/// Each getter only picks a BaseModelMapper method; no mapping runs until the returned Func
		/// is invoked with an entity.
		/// </summary>
		public override Func<DataModel.Document, IFileModel> MapFromConcreteFull
        {
			get { return Mapper.BaseModelMapper.MapDocumentModelFromEntityFull; }
		}

		public override Func<DataModel.Document, IFileModel> MapFromConcreteLite
        {
			get { return Mapper.BaseModelMapper.MapDocumentModelFromEntityLite; }
		}

		public override Func<DataModel.Document, IFileModel> MapFromConcreteList
        {
			get { return Mapper.BaseModelMapper.MapDocumentModelFromEntityList; }
		}

		#endregion
	}
}
