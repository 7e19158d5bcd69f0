/*
 * Answers setting requests by passing each one to Workflows.Settings and casting what comes back
 * to SettingModel, so the handlers add no logic of their own beyond shaping the result.
 */
using System.Linq;
using MileTro.Models;

namespace MileTro.Framework.Structure
{
    public class SettingService : MileTroServiceBase
    {
        public System.Collections.Generic.List<SettingModel> Any(GetSettings request)
        {
            int totalCount, totalPages;
            // The page counts are discarded, and a null search result stays null rather than
            // becoming an empty list.
            var results = Workflows.Settings.Search(request, false, out totalCount, out totalPages)?.Cast<SettingModel>();
            return results?.ToList();
        }

        public SettingModel Any(GetSettingByID request)
        {
            return (SettingModel)Workflows.Settings.Get(request.ID);
        }

        public SettingModel Any(GetSettingByName request)
        {
            // With no matching setting, FirstOrDefault gives null and the handler returns null.
            return (SettingModel)Workflows.Settings.GetSettingByTypeName(request.Name).FirstOrDefault();
        }

        public SettingModel Any(CreateSetting request)
        {
            return (SettingModel)Workflows.Settings.Create(request);
        }

        public SettingModel Any(UpdateSetting request)
        {
            return (SettingModel)Workflows.Settings.Update(request);
        }

        public bool Any(DeactivateSetting request)
        {
            return Workflows.Settings.Deactivate(request.ID);
        }
    }
}
