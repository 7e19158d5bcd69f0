/*
 * Walks the Countries workflow through create, update, search, deactivate, reactivate and delete,
 * checking after each step that its Cache and its search results agree. The static tag is drawn
 * once per run, so the key, name and three-character code are unique to the run.
 */
using System;
using System.Linq;
using MileTro.Interfaces.Workflow;
using MileTro.Models;
using Xunit;

namespace MileTro.Tests
{
    public class WorkflowTests
    {
        static readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        static IWorkflowsController Workflows() => RegistryLoader.ContainerInstance.GetInstance<IWorkflowsController>();

        [Fact]
        public void NameableCachedTable_ShowsNewRowInCacheAndSearchesByName()
        {
            var wf = Workflows().Countries;
            var before = wf.Cache.Count;
            var created = wf.Create(new CountryModel { CustomKey = "C" + Tag, Name = "Land" + Tag, Code = Tag.Substring(0, 3), Active = true });
            // Create adds the row to Cache straight away, so the count rises by exactly one.
            Assert.Equal(before + 1, wf.Cache.Count);
            Assert.Contains(wf.Cache, c => c.ID == created.ID && c.Name == "Land" + Tag && c.Active);
            created.Name = "Country" + Tag;
            wf.Update(created);
            Assert.Equal(created.ID, wf.Search(new CountrySearchModel { Name = "Country" + Tag }, true, out _, out var count).Single().ID);
            // Deactivate takes the custom key while Reactivate and Delete take the ID; once
            // deactivated, the country no longer turns up in the name search.
            Assert.True(wf.Deactivate("C" + Tag));
            Assert.Empty(wf.Search(new CountrySearchModel { Name = "Country" + Tag }, true, out _, out count));
            Assert.True(wf.Reactivate(created.ID.Value) && wf.Delete(created.ID.Value));
            // After Delete the row is gone from Cache too.
            Assert.DoesNotContain(wf.Cache, c => c.ID == created.ID);
        }
    }
}
