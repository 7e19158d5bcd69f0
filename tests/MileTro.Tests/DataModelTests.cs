using System;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using Xunit;

namespace MileTro.Tests
{
    public class DataModelTests
    {
        [Fact]
        public void MileTroEntities_CreatesSeedsAndRoundTripsASalesOrderOnMariaDb()
        {
            int id;
            using (var db = new MileTroEntities())
            {
                db.Database.Initialize(false);
                Assert.True(db.Database.Exists());
                Assert.Contains(db.UserTypes, t => t.Name == "Patient");
                Assert.Equal(3, db.AccountUserStatuses.Count());
                var order = new SalesOrder
                {
                    Active = true, CreatedDate = DateTime.UtcNow, CustomKey = "TEST-SO-" + Guid.NewGuid().ToString("N"), Total = 12.5m,
                    StatusID = db.SalesOrderStatuses.Single(s => s.Name == "Submitted").ID,
                    BillingContact = new Contact { Active = true, CreatedDate = DateTime.UtcNow, FirstName = "Ann", LastName = "Lee" }
                };
                db.SalesOrders.Add(order);
                db.SaveChanges();
                id = order.ID;
            }
            using (var db = new MileTroEntities())
            {
                var order = db.SalesOrders.Include(o => o.BillingContact).Include(o => o.Status).Single(o => o.ID == id);
                Assert.Equal(12.5m, order.Total);
                Assert.Equal("Lee", order.BillingContact.LastName);
                Assert.Equal("Submitted", order.Status.Name);
            }
        }
    }
}
