/*
 * Manages file records on top of the base workflow. The subclass supplies the Files set, three
 * mapper functions, and the two file-specific fields copied from model to entity.
 */
#region

using System.Data.Entity;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using FileModel = MileTro.DataModel.File;

#endregion

namespace MileTro.Workflow
{
	/// <summary>
	/// A work flow for files.
	/// </summary>
	public class FileWorkflow : WorkflowForBases<IFileModel, IFileSearchModel, IFile, FileModel>, IFileWorkflow
	{
		/// <summary>
		/// Runs the base assignment first, then copies the storage flag and the file name.
		/// </summary>
		protected override void AssignAdditionalProperties(IFile entity, IFileModel model, System.DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);

			entity.IsStoredInDB = model.IsStoredInDB;
			entity.FileName = model.FileName;
		}

		public FileWorkflow(){}
		public FileWorkflow(IMileTroEntities context) : base(context) { }
		public FileWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// The base reads from and writes to the set returned here.
		/// </summary>
		protected override IDbSet<FileModel> GetDbSet()
		{
			return EntityContext.Files;
		}

		/// <summary>
		/// These three properties pick the BaseModelMapper functions the base uses to turn File
		/// entities into models.
		/// </summary>
		public override System.Func<FileModel, IFileModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapFileModelFromEntityFull; }
		}

		public override System.Func<FileModel, IFileModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapFileModelFromEntityLite; }
		}

		public override System.Func<FileModel, IFileModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapFileModelFromEntityList; }
		}
	}
}
