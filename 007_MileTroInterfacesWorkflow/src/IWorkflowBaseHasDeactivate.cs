using MileTro.Interfaces.DataModel;

namespace MileTro.Interfaces.Workflow
{
  /// <summary>
  /// IWorkflow for base interfaces
  /// </summary>
  /// <seealso cref="MileTro.Providers.IWorkflow" />
  /// <seealso cref="Interfaces.DataModel.IBase" />
  public interface IWorkflowBaseHasDeactivate
  {
    /// <summary>
    /// De-activates the specified instance by identifier
    /// </summary>
    bool Deactivate(int id);

    /// <summary>
    /// De-activates the specified instance by key
    /// </summary>
    bool Deactivate(string key);
  }
}
