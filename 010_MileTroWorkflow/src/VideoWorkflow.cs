/*
 * Fits videos into the general workflow base. It names the Videos set as the entity source and
 * maps a Video entity to the general IFileModel at full, lite or list detail, adding no other
 * members.
 */
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class VideoWorkflow
		: WorkflowForBases<IFileModel, IFileSearchModel, IVideo, Video>
		, IVideoWorkflow
	{
		public VideoWorkflow() { }
		public VideoWorkflow(IMileTroEntities context) : base(context) { }
		public VideoWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		#region ReadPartFactories
		protected override IDbSet<Video> GetDbSet()
		{
			return EntityContext.Videos;
		}
		/// <summary>
		/// Results are typed as IFileModel, not as a video-specific model.
		/// </summary>
		public override System.Func<Video, IFileModel> MapFromConcreteFull { get { return BaseModelMapper.MapVideoModelFromEntityFull; } }
		public override System.Func<Video, IFileModel> MapFromConcreteLite { get { return BaseModelMapper.MapVideoModelFromEntityLite; } }
		public override System.Func<Video, IFileModel> MapFromConcreteList { get { return BaseModelMapper.MapVideoModelFromEntityList; } }
		#endregion
	}
}
