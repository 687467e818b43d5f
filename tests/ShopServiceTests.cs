/*
 * Tests the shop service against the database. It covers shops and their lookups, configuration
 * rows, locales, activity records, secret questions, role access to sitemap entries, reports, CSV
 * imports of products and customers, and page anchors. The class has no shared seed, so each test
 * inserts just the rows it needs. Some assertions read the database directly through AcsContext to
 * check what the service stored. Fault assertions compare the ShopsFault detail, which names the
 * kind of row that was missing or refused.
 */
namespace Telravex.Acs.Services.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Shops;
    using Xunit;

    public class ShopServiceTests : TestDatabase
    {
        private readonly ShopService_Accessor shops = ShopService_Accessor.AttachShadow(new ShopService());

        [Fact]
        public void CreatedShopIsFoundByIdNameAndUrl()
        {
            // The currency and locale ids given at creation come back on the shop from each of the
            // three lookups.
            Currency euro = Insert(new Currency { Code = "EUR", Name = "Euro", Active = true });
            Locale english = Insert(new Locale { Code = "en-US", Name = "English" });

            Shop shop = shops.CreateShop(new CreateShopRequest { Name = "North", Url = "north.example", Active = true, CurrencyId = euro.Id, LocaleId = english.Id }).Shop;

            Assert.Equal(euro.Id, shops.GetShop(new GetShopRequest { ShopId = shop.Id }).Shop.CurrencyId);
            Assert.Equal(english.Id, shops.GetShopByName(new GetShopByNameRequest { Name = "North" }).Shop.LocaleId);
            // GetShopByUrl takes a GetShopByNameRequest, filled here by Url rather than Name.
            Assert.Equal(shop.Id, shops.GetShopByUrl(new GetShopByNameRequest { Url = "north.example" }).Shop.Id);
        }

        [Fact]
        public void UpdateShopChangesItAndDeleteShopRemovesIt()
        {
            Shop shop = shops.CreateShop(new CreateShopRequest { Name = "North", Active = true }).Shop;

            // The update sets Active to false, and GetShop still returns the inactive shop.
            shops.UpdateShop(new UpdateShopRequest { ShopId = shop.Id, Name = "South", Url = "south.example", Active = false });
            Shop updated = shops.GetShop(new GetShopRequest { ShopId = shop.Id }).Shop;
            Assert.Equal("South", updated.Name);
            Assert.False(updated.Active);

            shops.DeleteShop(new DeleteShopRequest { ShopId = shop.Id });
            // This was the only shop created in the test, so an empty full list shows the delete
            // removed it.
            Assert.Empty(shops.GetShopsAll(new GetShopsAllRequest()).Shops);
        }

        [Fact]
        public void ListsAnswerTheActiveShopsAllShopsAndThoseMatchingATerm()
        {
            shops.CreateShop(new CreateShopRequest { Name = "North", Url = "north.example", Active = true });
            shops.CreateShop(new CreateShopRequest { Name = "South", Url = "south.test", Active = false });

            // GetShops returns only active shops, while GetShopsAll returns all of them.
            Assert.Equal(new[] { "North" }, shops.GetShops(new GetShopsRequest()).Shops.Select(s => s.Name));
            Assert.Equal(2, shops.GetShopsAll(new GetShopsAllRequest()).Shops.Count);
            // "NOR" finds North, so the term is matched without regard to case. ".test" finds
            // South only through its Url, so the search covers the Url as well as the name.
            Assert.Equal(new[] { "North" }, shops.SearchShops(new SearchShopsRequest { Term = "NOR" }).Shops.Select(s => s.Name));
            Assert.Equal(new[] { "South" }, shops.SearchShops(new SearchShopsRequest { Term = ".test" }).Shops.Select(s => s.Name));
        }

        [Fact]
        public void ShopConfigurationRowsAreCreatedReadChangedAndDeleted()
        {
            long shopId = shops.CreateShop(new CreateShopRequest { Name = "North" }).Shop.Id;
            // host keeps the created row so its Id can drive the later update and delete.
            ShopConfiguration host = shops.CreateShopConfiguration(new CreateShopConfigurationRequest { ShopId = shopId, Key = "SmtpHost", Value = "localhost", Type = "Mail" }).ShopConfiguration;
            shops.CreateShopConfiguration(new CreateShopConfigurationRequest { ShopId = shopId, Key = "Title", Value = "North", Type = "Site" });

            Assert.Equal("localhost", shops.GetShopConfigurationByKey(new GetShopConfigurationByKeyRequest { ShopId = shopId, Key = "SmtpHost" }).ShopConfiguration.Value);
            // The Type filter leaves only the Mail row, while the by-shop read counts both rows.
            Assert.Equal(new[] { "SmtpHost" }, shops.GetShopConfigurationsByShopAndType(new GetShopConfigurationsByShopAndTypeRequest { ShopId = shopId, Type = "Mail" }).ShopConfigurations.Select(c => c.Key));
            Assert.Equal(2, shops.GetShopConfigurationsByShop(new GetShopConfigurationsByShopRequest { ShopId = shopId }).ShopConfigurations.Count);

            // The update finds the row by ShopConfigurationId and rewrites its key, value and
            // type.
            shops.UpdateShopConfiguration(new UpdateShopConfigurationRequest { ShopConfigurationId = host.Id, Key = "SmtpHost", Value = "mail.example", Type = "Mail" });
            Assert.Equal("mail.example", shops.GetShopConfigurationById(new GetShopConfigurationByIdRequest { ShopConfigurationId = host.Id }).ShopConfiguration.Value);

            shops.DeleteShopConfiguration(new DeleteShopConfigurationRequest { ShopConfigurationId = host.Id });
            // Deleting host leaves the Site row in place.
            Assert.Single(shops.GetShopConfigurationsByShop(new GetShopConfigurationsByShopRequest { ShopId = shopId }).ShopConfigurations);
        }

        [Fact]
        public void LocalesAreLinkedChangedAndRemoved()
        {
            long shopId = shops.CreateShop(new CreateShopRequest { Name = "North" }).Shop.Id;
            Locale english = Insert(new Locale { Code = "en-US", Name = "English" });
            Locale french = Insert(new Locale { Code = "fr-FR", Name = "French" });
            // English starts as the active default, and French as inactive.
            shops.AddLocale(new AddLocaleRequest { ShopId = shopId, LocaleId = english.Id, Active = true, IsDefault = true });
            shops.AddLocale(new AddLocaleRequest { ShopId = shopId, LocaleId = french.Id, Active = false });

            // Making French the default also sets the shop's own LocaleId to French, as GetShop
            // shows.
            ShopLocale changed = shops.ChangeLocale(new ChangeLocaleRequest { ShopId = shopId, LocaleId = french.Id, Active = true, IsDefault = true }).ShopLocale;
            Assert.True(changed.Active);
            Assert.Equal(french.Id, shops.GetShop(new GetShopRequest { ShopId = shopId }).Shop.LocaleId);

            // Removing English leaves one link, French, still the default; this is checked
            // straight from the ShopLocales table.
            shops.RemoveLocale(new RemoveLocaleRequest { ShopId = shopId, LocaleId = english.Id });
            using (AcsContext db = new AcsContext())
            {
                ShopLocale left = Assert.Single(db.ShopLocales.Where(l => l.ShopId == shopId).ToList());
                Assert.Equal(french.Id, left.LocaleId);
                Assert.True(left.IsDefault);
            }
        }

        [Fact]
        public void AddActivityRecordsWhatWhoAndWhen()
        {
            long shopId = shops.CreateShop(new CreateShopRequest { Name = "North" }).Shop.Id;

            // The request gives no date, so the service stamps one.
            ShopActivity activity = shops.AddActivity(new AddActivityRequest { ShopId = shopId, Description = "Prices changed", UserName = "admin" }).ShopActivity;

            Assert.Equal("admin", activity.UserName);
            // The stamp is in UTC and falls within the minute before the assertion.
            Assert.InRange(activity.Date, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
            using (AcsContext db = new AcsContext())
            {
                // The description is read back from the table rather than from the response.
                Assert.Equal("Prices changed", db.ShopActivities.Single(a => a.ShopId == shopId).Description);
            }
        }

        [Fact]
        public void SecretQuestionsAreKeptAndFoundByTheirUser()
        {
            long shopId = shops.CreateShop(new CreateShopRequest { Name = "North" }).Shop.Id;
            SecretQuestion pet = shops.CreateSecretQuestion(new CreateSecretQuestionRequest { ShopId = shopId, Question = "Pet?" }).SecretQuestion;
            SecretQuestion town = shops.CreateSecretQuestion(new CreateSecretQuestionRequest { ShopId = shopId, Question = "Town?" }).SecretQuestion;
            // pet is renamed, while town is left as is and later given to the user.
            shops.UpdateSecretQuestion(new UpdateSecretQuestionRequest { SecretQuestionId = pet.Id, Question = "First pet?" });
            Assert.Equal("First pet?", shops.GetSecretQuestionById(new GetSecretQuestionByIdRequest { SecretQuestionId = pet.Id }).SecretQuestion.Question);
            Assert.Equal(2, shops.GetSecretQuestionByShop(new GetSecretQuestionByShopRequest { ShopId = shopId }).SecretQuestions.Count);

            User user = Insert(new User { UserName = "ann", SecretQuestionId = town.Id });
            Customer customer = Insert(new Customer { ShopId = shopId, UserId = user.Id });
            // The customer's question is found through its user's SecretQuestionId, and the same
            // question is found through the user name.
            Assert.Equal(town.Id, shops.GetSecretQuestionByCustomer(new GetSecretQuestionByCustomerRequest { CustomerId = customer.Id }).SecretQuestion.Id);
            Assert.Equal(town.Id, shops.GetSecretQuestionByUsername(new GetSecretQuestionByUsernameRequest { Username = "ann" }).SecretQuestion.Id);

            // After pet is deleted, reading it by Id gives SecretQuestionNotFound.
            shops.DeleteSecretQuestion(new DeleteSecretQuestionRequest { SecretQuestionId = pet.Id });
            Assert.Equal(ShopsFault.FaultDetail.SecretQuestionNotFound, Assert.Throws<FaultException<ShopsFault>>(
                () => shops.GetSecretQuestionById(new GetSecretQuestionByIdRequest { SecretQuestionId = pet.Id })).Detail.Error);
        }

        [Fact]
        public void ARoleReachesTheSitemapEntriesGivenIt()
        {
            Sitemap orders = Insert(new Sitemap { Name = "Orders", Active = true });
            // Reports is inserted without Active, so it is left out of the active list below.
            Sitemap reports = Insert(new Sitemap { Name = "Reports" });
            Sitemap products = Insert(new Sitemap { Name = "Products", Active = true });
            Role clerk = Insert(new Role { Name = "Clerk" });
            User user = Insert(new User { UserName = "bob" });
            Insert(new UserRole { UserId = user.Id, RoleId = clerk.Id });

            Assert.Equal(new[] { "Orders", "Products" }, shops.GetActiveSitemaps(new GetActiveSitemapsRequest()).Sitemaps.Select(s => s.Name));
            // The second update replaces the role's set: Reports is dropped and Products is added,
            // leaving Orders and Products.
            shops.UpdateSitemapsRole(new UpdateSitemapsRoleRequest { RoleId = clerk.Id, SitemapIds = new List<long> { orders.Id, reports.Id } });
            shops.UpdateSitemapsRole(new UpdateSitemapsRoleRequest { RoleId = clerk.Id, SitemapIds = new List<long> { orders.Id, products.Id } });
            // All three sitemaps come back, and AssociatedSitemapIds marks the two linked to the
            // role. The test sorts those ids; orders was inserted before products, so its id comes
            // first.
            GetSitemapsByRoleForAssociationResponse marked = shops.GetSitemapsByRoleForAssociation(new GetSitemapsByRoleForAssociationRequest { RoleId = clerk.Id });
            Assert.Equal(3, marked.Sitemaps.Count);
            Assert.Equal(new[] { orders.Id, products.Id }, marked.AssociatedSitemapIds.OrderBy(id => id));
            // bob reaches sitemaps through the UserRole row linking him to Clerk, so Reports, no
            // longer linked to Clerk, gives him no access.
            Assert.Equal(new[] { "Orders", "Products" }, shops.GetSitemapsByUser(new GetSitemapsByUserRequest { UserId = user.Id }).Sitemaps.Select(s => s.Name));
            Assert.True(shops.GetSitemapAccessByNameAndUser(new GetSitemapAccessByNameAndUserRequest { Name = "Products", UserId = user.Id }).HasAccess);
            Assert.False(shops.GetSitemapAccessByNameAndUser(new GetSitemapAccessByNameAndUserRequest { Name = "Reports", UserId = user.Id }).HasAccess);
        }

        [Fact]
        public void ADuplicateShopNameIsRefused()
        {
            shops.CreateShop(new CreateShopRequest { Name = "North" });

            // A second shop named North is refused with DuplicateShopName.
            FaultException<ShopsFault> fault = Assert.Throws<FaultException<ShopsFault>>(() => shops.CreateShop(new CreateShopRequest { Name = "North" }));
            Assert.Equal(ShopsFault.FaultDetail.DuplicateShopName, fault.Detail.Error);
        }

        [Fact]
        public void MissingRowsGiveTheShopsFaultNamingThem()
        {
            // Id 42 stands for rows that were never inserted. Each kind of missing row has its own
            // detail, including a currency id passed to CreateShop and a locale id passed to
            // AddLocale.
            Assert.Equal(ShopsFault.FaultDetail.ShopNotFound, Assert.Throws<FaultException<ShopsFault>>(
                () => shops.GetShop(new GetShopRequest { ShopId = 42 })).Detail.Error);
            Assert.Equal(ShopsFault.FaultDetail.CurrencyNotFound, Assert.Throws<FaultException<ShopsFault>>(
                () => shops.CreateShop(new CreateShopRequest { Name = "North", CurrencyId = 42 })).Detail.Error);
            Assert.Equal(ShopsFault.FaultDetail.ShopConfigurationNotFound, Assert.Throws<FaultException<ShopsFault>>(
                () => shops.GetShopConfigurationById(new GetShopConfigurationByIdRequest { ShopConfigurationId = 42 })).Detail.Error);

            long shopId = shops.CreateShop(new CreateShopRequest { Name = "North" }).Shop.Id;
            Assert.Equal(ShopsFault.FaultDetail.LocaleNotFound, Assert.Throws<FaultException<ShopsFault>>(
                () => shops.AddLocale(new AddLocaleRequest { ShopId = shopId, LocaleId = 42 })).Detail.Error);
        }

        [Fact]
        public void ARequestWithoutItsRequiredFieldIsRefused()
        {
            // The request lacks Name, and the first validation error names it.
            FaultException<ValidationFault> fault = Assert.Throws<FaultException<ValidationFault>>(() => shops.CreateShop(new CreateShopRequest { Url = "north.example" }));
            Assert.Contains("Name", fault.Detail.Errors[0]);
        }

        [Fact]
        public void ReportsAreListedAndFoundByName()
        {
            long shopId = shops.CreateShop(new CreateShopRequest { Name = "North" }).Shop.Id;
            Insert(new ShopReport { ShopId = shopId, Name = "Stock", Url = "reports/stock" });
            Insert(new ShopReport { ShopId = shopId, Name = "Sales", Url = "reports/sales" });

            // Reports come back in name order, Sales before Stock, even though Stock was inserted
            // first.
            Assert.Equal(new[] { "Sales", "Stock" }, shops.GetShopReports(new GetShopReportsRequest { ShopId = shopId }).ShopReports.Select(r => r.Name));
            Assert.Equal("reports/stock", shops.GetShopReportByName(new GetShopReportByNameRequest { ShopId = shopId, Name = "Stock" }).ShopReport.Url);
            // No report named Taxes exists, so the lookup gives ShopReportNotFound.
            Assert.Equal(ShopsFault.FaultDetail.ShopReportNotFound, Assert.Throws<FaultException<ShopsFault>>(
                () => shops.GetShopReportByName(new GetShopReportByNameRequest { ShopId = shopId, Name = "Taxes" })).Detail.Error);
        }

        [Fact]
        public void ProductsAreImportedFromCsvWithQuotedValues()
        {
            Locale english = Insert(new Locale { Code = "en-US", Name = "English" });
            // The shop's locale matters because imported product names are stored as translations
            // under it.
            long shopId = shops.CreateShop(new CreateShopRequest { Name = "North", LocaleId = english.Id }).Shop.Id;
            // The Products schema expects these four columns, in this order, for each record.
            Assert.Equal("Name,Description,ModelNumber,Active", shops.GetImportSchemaByType(new GetImportSchemaByTypeRequest { Type = "Products" }).ImportSchema.Columns);
            // The data holds two records. The first quotes one value that contains a comma and
            // another with doubled quotes and a line break inside. A blank line follows the CRLF.
            // The second record has an empty description and the invalid Active value maybe.
            string data = "\"Tea, green\",\"A \"\"fine\"\"\nleaf\",T1,true\r\n\r\nCoffee,,C1,maybe\n";

            GetImportSampleRowsResponse sample = shops.GetImportSampleRows(new GetImportSampleRowsRequest { Type = "Products", Data = data, Count = 5 });
            // Quoting is undone: the outer quotes go, doubled quotes become one, and the inner
            // line break stays in the value.
            Assert.Equal(new[] { "Tea, green", "A \"fine\"\nleaf", "T1", "true" }, sample.Rows[0]);
            // The blank line does not count as a row.
            Assert.Equal(2, sample.Rows.Count);
            Assert.Equal("Row 2: 'maybe' is not a valid Active.", Assert.Single(sample.Problems));

            // DoImport refuses the whole data when any row is invalid.
            Assert.Equal(ShopsFault.FaultDetail.InvalidImportRow, Assert.Throws<FaultException<ShopsFault>>(
                () => shops.DoImport(new DoImportRequest { ShopId = shopId, Type = "Products", Data = data })).Detail.Error);
            // Replacing maybe with false makes every row valid.
            shops.DoImport(new DoImportRequest { ShopId = shopId, Type = "Products", Data = data.Replace("maybe", "false") });
            using (AcsContext db = new AcsContext())
            {
                // Exactly two translation names exist, so the refused import wrote none.
                Assert.Equal(new[] { "Coffee", "Tea, green" }, db.ProductTranslations.Where(t => t.LocaleId == english.Id).Select(t => t.Name).OrderBy(n => n));
                // Only T1 was imported as active.
                Assert.Equal("T1", db.Products.Single(p => p.Active).ModelNumber);
            }
        }

        [Fact]
        public void CustomersAreImportedAndBadRowsStopTheImport()
        {
            long shopId = shops.CreateShop(new CreateShopRequest { Name = "North" }).Shop.Id;
            // Bob's row has an empty Email and an empty company; Ann's company value is quoted.
            string data = "Ann,Lee,ann@example.com,\"Lee & Co\"\nBob,Ray,,\n";

            // Count limits the sample to the first rows. With 1, only Ann is checked and there is
            // no problem. With 2, Bob's missing Email is reported as Row 2.
            Assert.Empty(shops.GetImportSampleRows(new GetImportSampleRowsRequest { Type = "Customers", Data = data, Count = 1 }).Problems);
            Assert.Equal(new[] { "Row 2: The Email field is required." }, shops.GetImportSampleRows(new GetImportSampleRowsRequest { Type = "Customers", Data = data, Count = 2 }).Problems);

            // Here Bob's row has only three fields, and the import is refused.
            Assert.Equal(ShopsFault.FaultDetail.InvalidImportRow, Assert.Throws<FaultException<ShopsFault>>(
                () => shops.DoImport(new DoImportRequest { ShopId = shopId, Type = "Customers", Data = "Ann,Lee,ann@example.com,\nBob,Ray,bob@example.com" })).Detail.Error);
            shops.DoImport(new DoImportRequest { ShopId = shopId, Type = "Customers", Data = data.Replace(",,", ",bob@example.com,") });
            using (AcsContext db = new AcsContext())
            {
                // An empty company is stored as an empty string. The shop has exactly these two
                // customers, so the refused import added none.
                Assert.Equal(new[] { "Lee & Co", "" }, db.Customers.Where(c => c.ShopId == shopId).OrderBy(c => c.Id).Select(c => c.Company));
            }

            // There is no import schema of type Orders.
            Assert.Equal(ShopsFault.FaultDetail.ImportSchemaNotFound, Assert.Throws<FaultException<ShopsFault>>(
                () => shops.GetImportSchemaByType(new GetImportSchemaByTypeRequest { Type = "Orders" })).Detail.Error);
        }

        [Fact]
        public void ActivePageAnchorsAreFoundByPaneSearchAndName()
        {
            long shopId = shops.CreateShop(new CreateShopRequest { Name = "North" }).Shop.Id;
            // News and Welcome are inserted out of SortOrder, Old is inactive, and Menu is in
            // another pane.
            Insert(new PageAnchor { ShopId = shopId, Name = "News", Pane = "Left", Content = "Spring sale", SortOrder = 2, Active = true });
            Insert(new PageAnchor { ShopId = shopId, Name = "Welcome", Pane = "Left", Content = "Hello", SortOrder = 1, Active = true });
            Insert(new PageAnchor { ShopId = shopId, Name = "Old", Pane = "Left", Content = "Winter sale", Active = false });
            Insert(new PageAnchor { ShopId = shopId, Name = "Menu", Pane = "Top", Content = "Links", Active = true });

            // The pane filter keeps Left, drops the inactive Old, and orders by SortOrder: Welcome
            // (1) comes before News (2).
            Assert.Equal(new[] { "Welcome", "News" }, shops.GetActivePageAnchorsByPanes(new GetActivePageAnchorsByPanesRequest { ShopId = shopId, Panes = new List<string> { "Left" } }).PageAnchors.Select(a => a.Name));
            // "N" matches Menu only through the lowercase n in its name and content, so the search
            // ignores case. Old also contains an n but is inactive, and Welcome and its content
            // have none.
            Assert.Equal(new[] { "Menu", "News" }, shops.GetActivePageAnchorsBySearch(new GetActivePageAnchorsBySearchRequest { ShopId = shopId, Term = "N" }).PageAnchors.Select(a => a.Name));
            Assert.Equal("Hello", shops.GetActivePageAnchorByName(new GetActivePageAnchorByNameRequest { ShopId = shopId, Name = "Welcome" }).PageAnchor.Content);
            // Old exists but is inactive, so the by-name lookup treats it as not found.
            Assert.Equal(ShopsFault.FaultDetail.PageAnchorNotFound, Assert.Throws<FaultException<ShopsFault>>(
                () => shops.GetActivePageAnchorByName(new GetActivePageAnchorByNameRequest { ShopId = shopId, Name = "Old" })).Detail.Error);
        }
    }
}
