/*
 * Round-trips a sales order between the data model and the sales order workflow. It writes an
 * order with two contacts, a billing address and one item straight through MileTroEntities, then
 * reads it back through the workflow as a full model and as a search listing. Finally it saves a
 * copy through Create. A tag from a fresh GUID keeps the keys unique, and statuses are looked up
 * by their seeded names.
 */
using System;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.Workflow;
using MileTro.Models;
using Xunit;

namespace MileTro.Tests
{
    public class WorkflowSalesOrderTests
    {
        [Fact]
        public void SalesOrder_ReadsFullAndListingFromMariaDbAndWritesBackThroughCreate()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            int id;
            using (var db = new MileTroEntities())
            {
                var now = DateTime.Now;
                var order = new SalesOrder
                {
                    Active = true, CreatedDate = now, CustomKey = "SO" + tag, SubtotalItems = 30m, Total = 32.5m, PurchaseOrderNumber = "PO-" + tag,
                    StatusID = db.SalesOrderStatuses.Single(s => s.Name == "Submitted").ID,
                    BillingContact = new Contact { Active = true, CreatedDate = now, LastName = "Lee", Address = new Address { Active = true, CreatedDate = now, City = "Oslo" } },
                    ShippingContact = new Contact { Active = true, CreatedDate = now, LastName = "Roe" }
                };
                // One item of 3 at 10, so its extended price reads back as 30, the same as the
                // stored SubtotalItems.
                order.SalesItems.Add(new SalesOrderItem
                {
                    Active = true, CreatedDate = now, Name = "Strips", Quantity = 3, UnitCorePrice = 10m, StatusID = db.SalesOrderItemStatuses.Single(s => s.Name == "Processing").ID,
                    Product = new Product { Active = true, CreatedDate = now, CustomKey = "P" + tag, Name = "Test strips" }
                });
                db.SalesOrders.Add(order);
                db.SaveChanges();
                id = order.ID;
            }

            var workflow = RegistryLoader.ContainerInstance.GetInstance<IWorkflowsController>().SalesOrders;
            var full = workflow.Get(id);
            // Checks that the status name, both contacts and the billing contact's nested address
            // are loaded, and that Total reads 32.5 while Totals.SubTotal reads 30.
            Assert.Equal(("Submitted", "Lee", "Oslo", "Roe", 32.5m, 30m), (full.Status.Name, full.BillingContact.LastName, full.BillingContact.Address.City, full.ShippingContact.LastName, full.Total, full.Totals.SubTotal));
            var item = full.SalesItems.Single();
            Assert.Equal(("P" + tag, "Test strips", "Processing", 30m), (item.ProductKey, item.ProductName, item.StatusName, item.ExtendedPrice));

            // The tagged key matches exactly one order, so count is 1 and Single() finds it.
            var listed = workflow.Search(new SalesOrderSearchModel { CustomKey = "SO" + tag }, true, out _, out var count).Single();
            Assert.Equal((1, id, "Submitted", full.BillingContactID, 32.5m), (count, listed.ID.Value, listed.StatusName, listed.BillingContactID, listed.Total));
            // A listing leaves SalesItems null instead of loading the order's lines.
            Assert.Null(listed.SalesItems);

            // With ID cleared and a new key, Create inserts a second order; the copy keeps the
            // purchase order number, status, billing contact, total and the item's product,
            // quantity and status.
            full.ID = null;
            full.CustomKey = "SO2" + tag;
            var copy = workflow.Get(workflow.Create(full).ID.Value);
            Assert.Equal(("SO2" + tag, "PO-" + tag, "Submitted", "Lee", 32.5m), (copy.CustomKey, copy.PurchaseOrderNumber, copy.StatusName, copy.BillingContact?.LastName, copy.Total));
            Assert.Equal(("P" + tag, 3m, "Processing"), (copy.SalesItems.Single().ProductKey, copy.SalesItems.Single().Quantity, copy.SalesItems.Single().StatusName));
        }
    }
}
