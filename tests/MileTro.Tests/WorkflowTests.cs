using System;
using System.IO;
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
        public void TypeTable_CreatesPagesUpdatesDeactivatesDeletesAndRefusesDuplicateKeys()
        {
            var wf = Workflows().AccountTypes;
            var ids = Enumerable.Range(1, 3).Select(i => wf.Create(new TypeModel { CustomKey = Tag + i, Name = "Type" + Tag + i, DisplayName = "T" + i, Active = true }).ID.Value).ToList();
            var page = wf.Search(new TypeSearchModel { CustomKey = Tag, Paging = new Paging { Size = 2, StartIndex = 2 } }, true, out var pages, out var count);
            Assert.Equal(new[] { 3, 2, ids[2] }, new[] { count, pages, page.Single().ID.Value });
            var model = wf.Get(ids[0]);
            model.DisplayName = "Renamed";
            wf.Update(model);
            Assert.Equal("Renamed", Workflows().AccountTypes.Get(Tag + 1).DisplayName);
            Assert.Throws<InvalidDataException>(() => wf.Create(new TypeModel { CustomKey = Tag + 2, Name = "Dup", Active = true }));
            Assert.True(wf.Deactivate(ids[1]));
            Assert.Equal(new[] { ids[0], ids[2] }, wf.Search(new TypeSearchModel { CustomKey = Tag }, false, out pages, out count).Select(x => x.ID.Value));
            Assert.True(wf.Delete(ids[0]) && wf.Delete(Tag + 2) && wf.Delete(ids[2]));
            Assert.Null(wf.Get(ids[0]));
        }

        [Fact]
        public void NameableCachedTable_ShowsNewRowInCacheAndSearchesByName()
        {
            var wf = Workflows().Countries;
            var before = wf.Cache.Count;
            var created = wf.Create(new CountryModel { CustomKey = "C" + Tag, Name = "Land" + Tag, Code = Tag.Substring(0, 3), Active = true });
            Assert.Equal(before + 1, wf.Cache.Count);
            Assert.Contains(wf.Cache, c => c.ID == created.ID && c.Name == "Land" + Tag && c.Active);
            created.Name = "Country" + Tag;
            wf.Update(created);
            Assert.Equal(created.ID, wf.Search(new CountrySearchModel { Name = "Country" + Tag }, true, out _, out var count).Single().ID);
            Assert.True(wf.Deactivate("C" + Tag));
            Assert.Empty(wf.Search(new CountrySearchModel { Name = "Country" + Tag }, true, out _, out count));
            Assert.True(wf.Reactivate(created.ID.Value) && wf.Delete(created.ID.Value));
            Assert.DoesNotContain(wf.Cache, c => c.ID == created.ID);
        }
    }
}
