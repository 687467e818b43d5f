/*
 * Runs the manufacturer service against a test database. Each test instance seeds one active shop,
 * and every manufacturer it creates belongs to that shop. The tests cover creation and reads by id
 * and by name, renaming and toggling the active flag, shop-wide and active-only listings, paged
 * search with a total count, and the full discount lifecycle. They also cover the validation
 * faults for a duplicate or empty name, an unknown id and deleting a discount in use. Create
 * builds a manufacturer request, and CreateDiscount builds a 5-unit discount lasting 30 days from
 * a given start.
 */
namespace Telravex.Acs.Services.Tests
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Manufacturers;
    using Xunit;

    public class ManufacturerServiceTests : TestDatabase
    {
        private readonly ManufacturerService_Accessor manufacturers = ManufacturerService_Accessor.AttachShadow(new ManufacturerService());
        private readonly Shop shop;

        public ManufacturerServiceTests()
        {
            shop = Insert(new Shop { Name = "Shop", Url = "http://shop.test", Active = true });
        }

        [Fact]
        public void CreateManufacturerStoresOneThatReadByIdAndByNameFind()
        {
            Manufacturer created = Create("Acme Works", true);

            // Reading by id and reading by shop plus name must both lead back to the created row.
            Assert.Equal("Acme Works", manufacturers.ManufacturerReadById(new ManufacturerReadByIdRequest { Id = created.Id }).Manufacturer.Name);
            Assert.Equal(created.Id, manufacturers.ManufacturerReadByName(new ManufacturerReadByNameRequest { ShopId = shop.Id, Name = "Acme Works" }).Manufacturer.Id);
        }

        [Fact]
        public void UpdateManufacturerRenamesAndToggleActiveManufacturerFlipsTheFlag()
        {
            Manufacturer created = Create("Old Name", true);

            Assert.Equal("New Name", manufacturers.UpdateManufacturer(new UpdateManufacturerRequest { Id = created.Id, Name = "New Name", Active = true }).Manufacturer.Name);
            // The toggle returns the flipped flag, and the read after it shows the change was
            // saved, not only returned.
            Assert.False(manufacturers.ToggleActiveManufacturer(new ToggleActiveManufacturerRequest { Id = created.Id }).Manufacturer.Active);
            Assert.False(manufacturers.ManufacturerReadById(new ManufacturerReadByIdRequest { Id = created.Id }).Manufacturer.Active);
        }

        [Fact]
        public void ReadAllAnswersTheShopsManufacturersAndReadAllActiveTheActiveOnes()
        {
            // Beta is created before Alpha yet listed after it, so the listing is ordered by name
            // and not by insertion.
            Create("Beta", false);
            Create("Alpha", true);

            Assert.Equal(new[] { "Alpha", "Beta" }, manufacturers.ManufacturerReadAll(new ManufacturerReadAllRequest { ShopId = shop.Id }).Manufacturers.Select(m => m.Name));
            // The active-only read drops Beta, which was created inactive.
            Assert.Equal(new[] { "Alpha" }, manufacturers.ManufacturerReadAllActive(new ManufacturerReadAllActiveRequest { ShopId = shop.Id }).Manufacturers.Select(m => m.Name));
        }

        [Fact]
        public void ReadPagedBySearchAnswersOnePageOfTheMatchesWithTheirCount()
        {
            Create("Red Tools", true);
            Create("Blue Tools", true);
            Create("Green Tools", true);
            Create("Paints", true);

            // Three of the four names contain "tools", which TotalCount reports in full. In name
            // order the matches are Blue, Green and Red. With a page size of 2, page 0 holds Blue
            // and Green, so page 1 holds only Red Tools.
            ManufacturerReadPagedBySearchResponse page = manufacturers.ManufacturerReadPagedBySearch(new ManufacturerReadPagedBySearchRequest { ShopId = shop.Id, SearchTerm = "tools", PageIndex = 1, PageSize = 2 });
            Assert.Equal(3, page.TotalCount);
            Assert.Equal(new[] { "Red Tools" }, page.Manufacturers.Select(m => m.Name));
        }

        [Fact]
        public void DiscountsAreCreatedUpdatedReadAndDeleted()
        {
            Currency euro = Insert(new Currency { Code = "EUR", Name = "Euro", Symbol = "E", Active = true });
            long manufacturerId = Create("Acme Works", true).Id;
            // Starting 10 days ahead, this discount is not yet current, so the delete at the end
            // of the test is allowed.
            ManufacturerDiscount created = CreateDiscount(manufacturerId, euro.Id, DateTime.Today.AddDays(10));

            // The existing dates are passed back unchanged, so only the amount and the percentage
            // flag differ.
            manufacturers.ManufacturerUpdateDiscount(new ManufacturerUpdateDiscountRequest
            {
                Id = created.Id, CurrencyId = euro.Id, Amount = 15m, IsPercentage = true, StartDate = created.StartDate, EndDate = created.EndDate,
            });
            ManufacturerDiscount read = manufacturers.ManufacturerGetDiscountById(new ManufacturerGetDiscountByIdRequest { Id = created.Id }).Discount;
            Assert.Equal(15m, read.Amount);
            Assert.True(read.IsPercentage);
            Assert.Single(manufacturers.ManufacturerReadAllDiscounts(new ManufacturerReadAllDiscountsRequest { ManufacturerId = manufacturerId }).Discounts);

            manufacturers.ManufacturerDeleteDiscount(new ManufacturerDeleteDiscountRequest { Id = created.Id });
            // After the delete, the manufacturer's discount list is empty rather than still
            // holding the row.
            Assert.Empty(manufacturers.ManufacturerReadAllDiscounts(new ManufacturerReadAllDiscountsRequest { ManufacturerId = manufacturerId }).Discounts);
        }

        [Fact]
        public void RefusesADuplicateNameAnEmptyNameAndAnUnknownId()
        {
            Create("Acme Works", true);
            long otherId = Create("Other", true).Id;

            // The duplicate is refused even though the new one would be inactive. A rename of
            // another manufacturer onto the taken name gets the same message.
            Assert.Equal(ManufacturerService_Accessor.duplicateManufacturerException, Assert.Throws<FaultException<ValidationFault>>(() => Create("Acme Works", false)).Detail.Errors.Single());
            FaultException<ValidationFault> rename = Assert.Throws<FaultException<ValidationFault>>(
                () => manufacturers.UpdateManufacturer(new UpdateManufacturerRequest { Id = otherId, Name = "Acme Works" }));
            Assert.Equal(ManufacturerService_Accessor.duplicateManufacturerException, rename.Detail.Errors.Single());
            // An empty name yields exactly one error, which names the Name field.
            Assert.Contains("Name", Assert.Throws<FaultException<ValidationFault>>(() => Create("", true)).Detail.Errors.Single());
            FaultException<ValidationFault> unknown = Assert.Throws<FaultException<ValidationFault>>(() => manufacturers.ManufacturerReadById(new ManufacturerReadByIdRequest { Id = 99 }));
            // An unknown id is reported as a validation error here, not as a typed not-found
            // fault.
            Assert.Equal("Manufacturer not found.", unknown.Detail.Errors.Single());
        }

        [Fact]
        public void DeleteDiscountRefusesADiscountInUse()
        {
            Currency euro = Insert(new Currency { Code = "EUR", Name = "Euro", Symbol = "E", Active = true });
            // Starting yesterday and ending 29 days from now, the discount is current. So the
            // delete is refused with DiscountInUse, and the discount is still readable afterwards.
            ManufacturerDiscount current = CreateDiscount(Create("Acme Works", true).Id, euro.Id, DateTime.Today.AddDays(-1));

            FaultException<ValidationFault> fault = Assert.Throws<FaultException<ValidationFault>>(
                () => manufacturers.ManufacturerDeleteDiscount(new ManufacturerDeleteDiscountRequest { Id = current.Id }));
            Assert.Equal(ManufacturerService_Accessor.DiscountInUse, fault.Detail.Errors.Single());
            Assert.NotNull(manufacturers.ManufacturerGetDiscountById(new ManufacturerGetDiscountByIdRequest { Id = current.Id }).Discount);
        }

        private Manufacturer Create(string name, bool active)
        {
            return manufacturers.CreateManufacturer(new CreateManufacturerRequest { ShopId = shop.Id, Name = name, Active = active }).Manufacturer;
        }

        private ManufacturerDiscount CreateDiscount(long manufacturerId, long currencyId, DateTime start)
        {
            return manufacturers.ManufacturerCreateDiscount(new ManufacturerCreateDiscountRequest
            {
                ManufacturerId = manufacturerId, CurrencyId = currencyId, Amount = 5m, StartDate = start, EndDate = start.AddDays(30),
            }).Discount;
        }
    }
}
