/*
 * Creates a country with a unique key through the in-process host, then reads it back by key and
 * in a name-filtered list.
 */
using System;
using MileTro.Framework.Geography;
using Xunit;

namespace MileTro.Tests.Api
{
    public class GeographyApiTests
    {
        [Fact]
        public void CountryCreatedReadAndListed()
        {
            // The key is "C" plus eight hex digits, and its first three characters serve as the
            // country code.
            var key = "C" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var service = ApiHost.Service<CountryService>();
            var created = service.Any(new CreateCountry { CustomKey = key, Name = "Country " + key, Code = key.Substring(0, 3), Active = true });
            Assert.True(created.ID > 0);
            Assert.Equal("Country " + key, service.Any(new GetCountryByKey { Key = key }).Name);
            Assert.Contains(service.Any(new GetCountries { Name = "Country " + key }).Results, c => c.ID == created.ID);
        }
    }
}
