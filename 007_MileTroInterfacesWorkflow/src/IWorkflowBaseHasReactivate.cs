using MileTro.Interfaces.DataModel;

namespace MileTro.Interfaces.Workflow
{
  /// <summary>
  /// IWorkflow for base interfaces
  /// </summary>
  /// <seealso cref="MileTro.Providers.IWorkflow" />
  /// <seealso cref="Interfaces.DataModel.IBase" />
  public interface IWorkflowBaseHasReactivate
  {
    /// <summary>
    /// Reactivates the specified instance by identifier
    /// </summary>
    bool Reactivate(int id);

    /// <summary>
    /// Reactivates the specified instance by key
    /// </summary>
    bool Reactivate(string key);
  }
}
