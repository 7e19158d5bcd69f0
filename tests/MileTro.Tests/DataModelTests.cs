/*
 * Forces the Entity Framework initializer for MileTroEntities, then checks that the database
 * exists and is seeded with a Patient user type and exactly three account user statuses.
 */
using System.Linq;
using MileTro.DataModel;
using Xunit;

namespace MileTro.Tests
{
    public class DataModelTests
    {
        [Fact]
        public void MileTroEntities_CreatesAndSeedsTheDatabaseOnMariaDb()
        {
            using (var db = new MileTroEntities())
            {
                db.Database.Initialize(false);
                Assert.True(db.Database.Exists());
                Assert.Contains(db.UserTypes, t => t.Name == "Patient");
                Assert.Equal(3, db.AccountUserStatuses.Count());
            }
        }
    }
}
