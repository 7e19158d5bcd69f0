using System;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
  /// <summary>
  /// IWorkflow for base interfaces
  /// </summary>
  /// <seealso cref="MileTro.Providers.IWorkflow" />
  /// <seealso cref="Interfaces.DataModel.IBase" />
  public interface IWorkflowBaseHasMaps<TEntity, TIModel>
    where TIModel : IBaseModel
  {
    Func<TEntity, TIModel> MapFromConcreteFull { get; }

    Func<TEntity, TIModel> MapFromConcreteLite { get; }

    Func<TEntity, TIModel> MapFromConcreteList { get; }
  }
}
