#region

using MileTro.Workflow;

#endregion

namespace MileTro.Framework.Payments
{
}
