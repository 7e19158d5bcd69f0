/*
 * Runs the administration services, each taken from ApiHost.Service, through create, read by key
 * or ID, update, deactivate and reactivate or delete. This covers accounts, address books,
 * countries, regions, districts, tax rates, price points, settings, event logs, reference tables
 * and file upload. Records are created with fresh keys from NewKey, so searches filtered by key
 * see only the test's own rows, while the unfiltered paged list is checked only with lower bounds.
 * Deactivated rows are expected to drop out of default searches. The upload test changes an app
 * setting for the whole process through AppSetting and deletes the folder it wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MileTro.Core.Enums;
using MileTro.Framework;
using MileTro.Framework.Accounts;
using MileTro.Framework.Devices;
using MileTro.Framework.Geography;
using MileTro.Framework.Pricing;
using MileTro.Framework.Products;
using MileTro.Framework.Structure;
using MileTro.Framework.Taxing;
using MileTro.Models;
using ServiceStack.Host;
using ServiceStack.Web;
using Xunit;

namespace MileTro.Tests.Api
{
	/// <summary>Accounts, geography, pricing and the administration jobs.</summary>
	public class AdminApiTests
	{
		/// <summary>
		/// Appends the first 10 hex digits of a hyphen-free GUID to the prefix, so NewKey("A")
		/// gives an 11-character key that differs on each call.
		/// </summary>
		static string NewKey(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 10);

		/// <summary>
		/// When no key is passed, a fresh one is generated; passing an existing key lets a test
		/// provoke the duplicate-key error. Type and status are fixed at ID 1.
		/// </summary>
		static AccountModel NewAccount(AccountService service, string key = null)
		{
			key = key ?? NewKey("A");
			return service.Any(new CreateAccount { CustomKey = key, Name = "Account " + key, Active = true, TypeID = 1, StatusID = 1 });
		}

		[Fact]
		public void AccountCreatedSearchedUpdatedDeactivatedAndDeleted()
		{
			var service = ApiHost.Service<AccountService>();
			var account = NewAccount(service);
			// The existence check returns the account's ID rather than a bool, and returns null
			// once the account is deleted (checked at the end).
			Assert.Equal(account.ID, service.Any(new CheckAccountExistsByKey { Key = account.CustomKey }));
			Assert.Contains(service.Any(new GetAccounts { CustomKey = account.CustomKey }).Results, a => a.ID == account.ID);
			// No contact has ID -1, so the filter must yield an empty result rather than ignore
			// the filter.
			Assert.Empty(service.Any(new GetAccounts { ContactID = -1 }).Results);
			var update = new UpdateAccount { ID = account.ID, CustomKey = account.CustomKey, Name = "Renamed " + account.CustomKey, Active = true, TypeID = 1, StatusID = 1 };
			Assert.Equal(update.Name, service.Any(update).Name);
			Assert.Equal(update.Name, service.Any(new GetAccountByKey { Key = account.CustomKey }).Name);
			// After deactivation the account vanishes from GetAccounts, but ReactivateAccount by
			// ID still finds it and brings it back into the listing search.
			Assert.True(service.Any(new DeactivateAccountByKey { Key = account.CustomKey }));
			Assert.Empty(service.Any(new GetAccounts { CustomKey = account.CustomKey }).Results);
			Assert.True(service.Any(new ReactivateAccount { ID = account.ID.Value }));
			Assert.Single(service.Any(new GetAccountsAsListing { CustomKey = account.CustomKey }).Results);
			Assert.True(service.Any(new DeleteAccount { ID = account.ID.Value }));
			Assert.Null(service.Any(new CheckAccountExistsByKey { Key = account.CustomKey }));
		}

		[Fact]
		public void AccountSyncedFromThirdPartyGetsAUser()
		{
			var service = ApiHost.Service<AccountService>();
			var key = NewKey("S");
			// The key belongs to no account yet, so the sync must create the account with an
			// active user; the second call checks that syncing an existing key also succeeds.
			Assert.True(service.Any(new SyncAccountByKey { Key = key }));
			var account = service.Any(new GetAccountByKey { Key = key });
			Assert.Contains(account.Users, u => u.Active);
			Assert.True(service.Any(new SyncAccountByKey { Key = key }));
		}

		[Fact]
		public void Accounts_DuplicateKeyRefusedAndListsArePaged()
		{
			var service = ApiHost.Service<AccountService>();
			var account = NewAccount(service);
			// Reusing the first account's key must throw; the test only requires some exception.
			Assert.ThrowsAny<Exception>(() => NewAccount(service, account.CustomKey));
			NewAccount(service);
			// With at least two accounts present and a page size of 1, one row comes back and the
			// totals must reach at least 2 (for example 2 accounts give 2 pages); other data may
			// make them larger, hence >=.
			var page = service.Any(new GetAccounts { Paging = new Paging { StartIndex = 1, Size = 1 } });
			Assert.Single(page.Results);
			Assert.True(page.TotalCount >= 2 && page.TotalPages >= 2);
		}

		[Fact]
		public void AddressBookKeepsOnePrimaryAddress()
		{
			var account = NewAccount(ApiHost.Service<AccountService>());
			var service = ApiHost.Service<AddressService>();
			// Every entry asks to be primary, so adding "Work" after "Home" must leave only "Work"
			// marked primary while the book keeps creation order.
			CreateAddressInBook Entry(string name) => new CreateAddressInBook { AccountID = account.ID.Value, CustomKey = NewKey("B"), Name = name, IsPrimary = true, Address = new AddressModel { Street1 = "1 " + name + " Street", City = "Town", PostalCode = "12345", Active = true } };
			var home = service.Any(Entry("Home"));
			var work = service.Any(Entry("Work"));
			var book = service.Any(new GetAddressBook { AccountID = account.ID.Value });
			Assert.Equal(new[] { home.ID, work.ID }, book.Select(a => a.ID));
			Assert.Equal(work.ID, book.Single(a => a.IsPrimary).ID);
			Assert.Equal("Town", book[0].Address.City);
			// The update replaces the nested address, so the city read back is the new one.
			var moved = service.Any(new UpdateAddressInBook { ID = home.ID, Name = "Home", IsPrimary = true, Address = new AddressModel { Street1 = "2 New Street", City = "City" } });
			Assert.Equal("City", moved.Address.City);
			// Deactivating "Work" by key removes it from the book, leaving "Home" as the single
			// entry.
			Assert.True(service.Any(new DeactivateAddressInBookByKey { Key = work.CustomKey }));
			Assert.Equal(home.ID, service.Any(new GetAddressBook { AccountID = account.ID.Value }).Single().ID);
		}

		static CountryModel NewCountry()
		{
			var key = NewKey("C");
			// The country code is the key's first three characters, "C" plus two hex digits.
			return ApiHost.Service<CountryService>().Any(new CreateCountry { CustomKey = key, Name = "Country " + key, Code = key.Substring(0, 3), Active = true });
		}

		[Fact]
		public void RegionAndDistrictOfACountry()
		{
			var country = NewCountry();
			var regions = ApiHost.Service<RegionService>();
			var region = regions.Any(new CreateRegion { CustomKey = NewKey("R"), Name = "Region", Code = "RG", CountryID = country.ID.Value, Active = true });
			Assert.Contains(regions.Any(new GetRegions { CustomKey = region.CustomKey }).Results, r => r.CountryID == country.ID);
			var districts = ApiHost.Service<DistrictService>();
			var district = districts.Any(new CreateDistrict { CustomKey = NewKey("D"), Name = "District", Code = "DS", RegionID = region.ID.Value, Active = true });
			Assert.Equal(region.ID, districts.Any(new GetDistrictByKey { Key = district.CustomKey }).RegionID);
			// The address names country, region and district by their codes rather than IDs; "RG"
			// and "DS" match the codes given to the region and district created above, and the
			// account must come back with that one address.
			var byCodes = new AccountAddressModel { Address = new AddressModel { Street1 = "1 Road", CountryCode = country.Code, StateProvinceCode = "RG", DistrictCode = "DS" } };
			Assert.Single(ApiHost.Service<AccountService>().Any(new CreateAccount { CustomKey = NewKey("A"), Name = "A", TypeID = 1, StatusID = 1, Active = true, AccountAddresses = new List<AccountAddressModel> { byCodes } }).AccountAddresses);
			var countries = ApiHost.Service<CountryService>();
			// A country deactivated by key must no longer appear when searched by its key.
			Assert.True(countries.Any(new DeactivateCountryByKey { Key = country.CustomKey }));
			Assert.Empty(countries.Any(new GetCountries { CustomKey = country.CustomKey }).Results);
		}

		[Fact]
		public void TaxRatesOfACountryAndRegion()
		{
			var country = NewCountry();
			var service = ApiHost.Service<TaxCountryService>();
			// Rates are decimals, so 0.2m is read back exactly.
			var tax = service.Any(new CreateTaxCountry { CustomKey = NewKey("T"), Name = "VAT", Rate = 0.2m, CountryID = country.ID.Value, Active = true });
			Assert.Equal(0.2m, service.Any(new GetTaxCountry { ID = tax.ID.Value }).Rate);
			Assert.Contains(service.Any(new GetTaxCountries { CountryID = country.ID }), t => t.ID == tax.ID);
			// -1 matches no country, so the list is empty rather than unfiltered.
			Assert.Empty(service.Any(new GetTaxCountries { CountryID = -1 }));
			// The deactivation result is not checked; the next assertion checks only that the rate
			// leaves the country's list.
			service.Any(new DeactivateTaxCountry { ID = tax.ID.Value });
			Assert.DoesNotContain(service.Any(new GetTaxCountries { CountryID = country.ID }), t => t.ID == tax.ID);
			var region = ApiHost.Service<RegionService>().Any(new CreateRegion { CustomKey = NewKey("R"), Name = "Region", Code = "RG", CountryID = country.ID.Value, Active = true });
			var regionTaxes = ApiHost.Service<TaxRegionService>();
			// Region taxes follow the same pattern as country taxes, attached by RegionID to a
			// region of the new country.
			var regionTax = regionTaxes.Any(new CreateTaxRegion { CustomKey = NewKey("T"), Name = "State tax", Rate = 0.05m, RegionID = region.ID.Value, Active = true });
			Assert.Equal(0.05m, regionTaxes.Any(new GetTaxRegion { ID = regionTax.ID.Value }).Rate);
			Assert.Empty(regionTaxes.Any(new GetTaxRegions { RegionID = -1 }));
		}

		[Fact]
		public void PricePointAssignedToAnAccount()
		{
			var points = ApiHost.Service<PricePointService>();
			var key = NewKey("P");
			var point = points.Any(new CreatePricePoint { CustomKey = key, Name = "Tier " + key, DisplayName = "Tier", Active = true });
			Assert.Equal(point.ID, points.Any(new CheckPricePointExistsByKey { Key = key }));
			// A second price point with the same key must throw InvalidDataException specifically.
			Assert.Throws<InvalidDataException>(() => points.Any(new CreatePricePoint { CustomKey = key, Name = "Again", Active = true }));
			var account = NewAccount(ApiHost.Service<AccountService>());
			var service = ApiHost.Service<AccountPricePointService>();
			// The account is created with a price point that carries only PricePointKey, so the
			// service must resolve the key to the point created above.
			var byKey = ApiHost.Service<AccountService>().Any(new CreateAccount { CustomKey = NewKey("A"), Name = "Account by key", Active = true, TypeID = 1, StatusID = 1, AccountPricePoints = new List<AccountPricePointModel> { new AccountPricePointModel { PricePointKey = key, Active = true } } });
			Assert.NotNull(service.Any(new GetAccountPricePointByKey { AccountKey = byKey.CustomKey, PricePointKey = key })); // given by key only
			// Linking by IDs must produce the same record that the lookup by account key and price
			// point key returns.
			var link = service.Any(new CreateAccountPricePoint { AccountID = account.ID.Value, PricePointID = point.ID.Value, Active = true });
			Assert.Equal(link.ID, ApiHost.Service<AccountPricePointService>().Any(new GetAccountPricePointByKey { AccountKey = account.CustomKey, PricePointKey = key }).ID);
			var session = SalesApiTests.NewSession(); // without an account key: the signed-in user's account
			// The return of SignIn is used as the account ID, so the link belongs to the session's
			// account; the lookup below then omits AccountKey.
			var own = service.Any(new CreateAccountPricePoint { AccountID = SalesApiTests.SignIn(session), PricePointID = point.ID.Value, Active = true });
			Assert.Equal(own.ID, SalesApiTests.S<AccountPricePointService>(session).Any(new GetAccountPricePointByKey { PricePointKey = key }).ID);
			var product = ApiHost.Service<ProductService>().Any(new CreateProduct { CustomKey = NewKey("Pr"), Name = "Strips " + key, SeoUrl = "strips-" + key.ToLower(), PriceBase = 12m, IsVisible = true, Active = true });
			var products = ApiHost.Service<ProductPricePointService>();
			// The product's price for this price point is set by key, and 9.5 must be read back as
			// the only entry for the product and key, apart from the product's base price of 12.
			products.Any(new CreateProductPricePoint { ProductID = product.ID.Value, PricePointKey = key, Price = 9.5m, MinQuantity = 1, Active = true });
			Assert.Equal(9.5m, products.Any(new GetProductPricePoints { ProductID = product.ID, PricePointKey = key }).Single().Price);
			// Once deactivated by key, the price point no longer appears in a search by that key.
			Assert.True(points.Any(new DeactivatePricePointByKey { Key = key }));
			Assert.Empty(points.Any(new GetPricePoints { CustomKey = key }).Results);
		}

		[Fact]
		public void SettingCreatedReadByTypeNameAndDeactivated()
		{
			var service = ApiHost.Service<SettingService>();
			var typeName = NewKey("Type");
			// The setting is created together with a new nested type, and GetSettingByName finds
			// it by that type's name rather than by the setting's own key.
			var setting = service.Any(new CreateSetting { CustomKey = NewKey("S"), Value = "42", Active = true, Type = new TypeModel { CustomKey = typeName, Name = typeName, DisplayName = typeName, Active = true } });
			Assert.Equal("42", ApiHost.Service<SettingService>().Any(new GetSettingByName { Name = typeName }).Value);
			// The update resends key and type with a new value, and both the update result and a
			// fresh read by ID must show "43".
			var update = new UpdateSetting { ID = setting.ID, CustomKey = setting.CustomKey, TypeID = setting.TypeID, Value = "43", Active = true };
			Assert.Equal("43", service.Any(update).Value);
			Assert.Equal("43", service.Any(new GetSettingByID { ID = setting.ID.Value }).Value);
			Assert.True(service.Any(new DeactivateSetting { ID = setting.ID.Value }));
			// Deactivation removes the setting from the list for its type.
			Assert.DoesNotContain(service.Any(new GetSettings { TypeID = setting.TypeID }), s => s.ID == setting.ID);
		}

		[Fact]
		public void EventLoggedAndLastReadBack()
		{
			var service = ApiHost.Service<EventLogService>();
			var name = NewKey("Sync");
			service.Any(new CreateEventLog { Name = name, Description = "first", DataID = 1, Active = true });
			// Two logs share a name; GetLastEventLog must return the second one created.
			var last = service.Any(new CreateEventLog { Name = name, Description = "second", DataID = 2, Active = true });
			Assert.Equal(last.ID, service.Any(new GetLastEventLog { Name = name }).ID);
			Assert.Equal("second", service.Any(new GetEventLog { ID = last.ID.Value }).Description);
			Assert.Equal(2, last.DataID);
			// Both logs are listed by name until the last one is deactivated, which leaves one.
			Assert.Equal(2, service.Any(new GetEventLogs { Name = name }).Count);
			Assert.True(service.Any(new DeactivateEventLog { ID = last.ID.Value }));
			Assert.Single(service.Any(new GetEventLogs { Name = name }));
		}

		[Fact]
		public void ReferenceTableTemplateOnStatusesAndTypes()
		{
			var statuses = ApiHost.Service<AccountStatusService>();
			var key = NewKey("St");
			var status = statuses.Any(new CreateAccountStatus { CustomKey = key, Name = "Status " + key, DisplayName = "On trial", Active = true });
			Assert.Equal("On trial", statuses.Any(new GetAccountStatusByKey { Key = key }).DisplayName);
			// The ForConnect service must also list the new status when filtered by its key.
			Assert.Contains(ApiHost.Service<ForConnectService>().Any(new GetAccountStatusesForConnect { CustomKey = key }), s => s.ID == status.ID);
			// A second status with the same key must throw.
			Assert.ThrowsAny<Exception>(() => statuses.Any(new CreateAccountStatus { CustomKey = key, Name = "Again", Active = true }));
			Assert.True(statuses.Any(new DeactivateAccountStatusByKey { Key = key }));
			Assert.Empty(statuses.Any(new GetAccountStatuses { CustomKey = key }).Results);
			Assert.True(statuses.Any(new ReactivateAccountStatus { ID = status.ID.Value }));
			Assert.Single(statuses.Any(new GetAccountStatusesAsListing { CustomKey = key }).Results);

			var types = ApiHost.Service<DeviceTypeService>();
			var type = types.Any(new CreateDeviceType { CustomKey = NewKey("Ty"), Name = "Meter", DisplayName = "Meter", Active = true });
			Assert.Equal(type.ID, types.Any(new CheckDeviceTypeExistsByKey { Key = type.CustomKey }));
			// Deleting, unlike deactivating, makes the existence check return null.
			Assert.True(types.Any(new DeleteDeviceTypeByKey { Key = type.CustomKey }));
			Assert.Null(types.Any(new CheckDeviceTypeExistsByKey { Key = type.CustomKey }));
			Assert.Equal("mg/dL", ApiHost.Service<DeviceReadingTypeService>().Any(new CreateDeviceReadingType { CustomKey = NewKey("Rt"), Name = "Glucose", Value = "mg/dL", Active = true }).Value);
			var itemStatus = ApiHost.Service<Framework.Quoting.SalesQuoteItemStatusService>().Any(new Framework.Quoting.CreateSalesQuoteItemStatus { CustomKey = NewKey("Qi"), Name = "Open", Active = true });
			Assert.Single(ApiHost.Service<ForConnectService>().Any(new Framework.Quoting.GetSalesQuoteItemStatusesForConnect { CustomKey = itemStatus.CustomKey }));
			var noteType = ApiHost.Service<NoteTypeService>().Any(new CreateNoteType { CustomKey = NewKey("Nt"), Name = "Private", Active = true });
			// The note type is created without IsPublic or IsCustomer, so filtering on either flag
			// being true must exclude it.
			Assert.Empty(ApiHost.Service<NoteTypeService>().Any(new GetNoteTypes { CustomKey = noteType.CustomKey, IsPublic = true }).Results);
			Assert.Empty(ApiHost.Service<NoteTypeService>().Any(new GetNoteTypes { CustomKey = noteType.CustomKey, IsCustomer = true }).Results);
			var userType = ApiHost.Service<Framework.Contacts.UserTypeService>().Any(new Framework.Contacts.CreateUserType { CustomKey = NewKey("Ut"), Name = "Clerk", Active = true });
			// The same holds for user types: one created without IsAdministrator or IsCustomer
			// must not match either flag.
			Assert.Empty(ApiHost.Service<Framework.Contacts.UserTypeService>().Any(new Framework.Contacts.GetUserTypes { CustomKey = userType.CustomKey, IsAdministrator = true }).Results);
			Assert.Empty(ApiHost.Service<Framework.Contacts.UserTypeService>().Any(new Framework.Contacts.GetUserTypes { CustomKey = userType.CustomKey, IsCustomer = true }).Results);
		}

		/// <summary>
		/// Minimal IHttpFile whose properties are set directly, so a test can place an in-memory
		/// file in the request's file list.
		/// </summary>
		class UploadedFile : IHttpFile
		{
			public string Name { get; set; }
			public string FileName { get; set; }
			public long ContentLength { get; set; }
			public string ContentType { get; set; }
			public Stream InputStream { get; set; }
		}

		[Fact]
		public void FileUploadedIntoTheFolderOfItsTypeAndItsUrl()
		{
			var folder = NewKey("files-");
			// Points product image storage at a new folder under the app root; the test expects
			// "~/" to resolve to AppDomain.CurrentDomain.BaseDirectory when it reads the file
			// back.
			AppSetting("SystemValues.Files.Product.Images", "~/" + folder);
			var service = ApiHost.Service<UploadFileService>();
			// These three bytes become the uploaded file's stream; the cast on the next line
			// assumes the service's request is a BasicRequest, whose Files list can be assigned.
			var bytes = new byte[] { 1, 2, 3 };
			((BasicRequest)service.Request).Files = new IHttpFile[] { new UploadedFile { Name = "file", FileName = "meter.png", ContentType = "image/png", ContentLength = 3, InputStream = new MemoryStream(bytes) } };
			// The upload is sorted by FileEntityType.ProductImage, which chooses the configured
			// folder, and the file keeps its name meter.png.
			var upload = service.Post(new UploadFile { EntityFileType = FileEntityType.ProductImage });
			Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder, "meter.png")));
			// The upload's ID must return the names of the stored files.
			Assert.Equal(new[] { "meter.png" }, service.Get(new GetUploadFileResults { ID = upload.ID }).FileNames);
			// The URL for an image key must end in "/meter.png".
			Assert.EndsWith("/meter.png", service.Post(new GetFileUrl { EntityType = FileEntityType.ProductImage, FileKey = "meter.png" }));
			Assert.Throws<ArgumentNullException>(() => service.Post(new GetFileUrl { EntityType = FileEntityType.ProductImage })); // an error, not an empty URL
			// Removes the folder and the file inside it.
			Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder), true);
		}

		/// <summary>Sets an appSettings value for this process (the settings collection is read-only once loaded).</summary>
		static void AppSetting(string key, string value)
		{
			// AppSetting changes this shared collection for every later reader in the process.
			var settings = System.Configuration.ConfigurationManager.AppSettings;
			// Clears the private _readOnly field of NameObjectCollectionBase by reflection, so the
			// indexer assignment below is accepted instead of throwing.
			typeof(System.Collections.Specialized.NameObjectCollectionBase).GetField("_readOnly", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(settings, false);
			settings[key] = value;
		}
	}
}
