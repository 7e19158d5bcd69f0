/*
 * The StructureMap container the workflows, factories and services resolve each other from. By
 * convention every interface IX is served by the class X that implements it: the workflows and
 * factories here, the entities of the data model (callers cast a resolved IX back to X) and the
 * models. A type is built through its greediest constructor, so a workflow gets its data context
 * and the workflows it needs injected; one context is shared within one resolution.
 */
namespace MileTro
{
	using System;
	using MileTro.DataModel;
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Workflow;
	using MileTro.Models;
	using MileTro.Workflow;
	using StructureMap;

	public static class RegistryLoader
	{
		private static readonly Lazy<IContainer> Container = new Lazy<IContainer>(() => new Container(new WorkflowRegistry()));

		/// <summary>Gets the container, built on first use.</summary>
		public static IContainer ContainerInstance => Container.Value;
	}

	public class WorkflowRegistry : Registry
	{
		public WorkflowRegistry()
		{
			Scan(scan =>
			{
				scan.AssemblyContainingType<WorkflowsController>();
				scan.AssemblyContainingType<MileTroEntities>();
				scan.AssemblyContainingType<BaseModel>();
				scan.WithDefaultConventions();
			});
			For<IWorkflowsController>().Use<WorkflowsController>();
			For<IMileTroEntities>().Use<MileTroEntities>();
			For<IAssociateSalesOrderAttributes>().Use<AssociateSalesOrderAttributesWorkflow>();
			For<IAccountController>().Use<ThirdPartyAccountController>();
			For(typeof(IAssociateNotesWorkflow<,>)).Use(typeof(AssociateNotesWorkflow<,>));
		}
	}
}
