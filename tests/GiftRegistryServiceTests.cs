/*
 * Runs the gift registry service against a test database. The constructor seeds a shop and a
 * customer named Ann Lee, then creates a "Wedding" registry through the service, and both tests
 * build on its id. The first test covers update, read, listing by customer, search and removal.
 * The second covers items, their requested quantity, notes and the orders that bought them. A
 * missing registry or item is reported as a GiftRegistriesFault with a specific detail code, and
 * bad input as a ValidationFault.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.GiftRegistries;
    using Xunit;

    public class GiftRegistryServiceTests : TestDatabase
    {
        private readonly GiftRegistryService_Accessor service = GiftRegistryService_Accessor.AttachShadow(new GiftRegistryService());
        private readonly long shopId, customerId, registryId;

        public GiftRegistryServiceTests()
        {
            shopId = Insert(new Shop { Name = "Shop" }).Id;
            customerId = Insert(new Customer { ShopId = shopId, FirstName = "Ann", LastName = "Lee" }).Id;
            // The registry is created through the service rather than inserted, so creation itself
            // runs for every test.
            registryId = service.CreateGiftRegistry(new CreateGiftRegistryRequest { ShopId = shopId, CustomerId = customerId, Name = "Wedding" }).GiftRegistry.Id;
        }

        [Fact]
        public void RegistriesAreUpdatedReadSearchedAndRemoved()
        {
            // No contact with id 4 is inserted. The read below only checks that the id is stored
            // as given.
            service.UpdateGiftRegistry(new UpdateGiftRegistryRequest { Id = registryId, Name = "Party", ShippingContactId = 4 });

            Assert.Equal(4, service.GetGiftRegistry(new GetGiftRegistryRequest { Id = registryId }).GiftRegistry.ShippingContactId);
            Assert.Single(service.GetGiftRegistriesByCustomerId(new GetGiftRegistriesByCustomerIdRequest { CustomerId = customerId }).GiftRegistries);
            // The lowercase "ann lee" matches the customer's first and last names together. The
            // substring "art" matches only the new name "Party", so search sees the update.
            Assert.Single(Search("ann lee"));
            Assert.Single(Search("art"));
            service.RemoveGiftRegistry(new RemoveGiftRegistryRequest { Id = registryId });
            // Once the registry is removed, reading it fails with the not-found detail rather than
            // returning null.
            Assert.Equal(GiftRegistriesFault.FaultDetail.GiftRegistryNotFound, Assert.Throws<FaultException<GiftRegistriesFault>>(() => service.GetGiftRegistry(new GetGiftRegistryRequest { Id = registryId })).Detail.Error);
        }

        [Fact]
        public void ItemsCarryQuantitiesNotesAndTheOrdersThatBoughtThem()
        {
            // A bare variation row is enough to add an item to a registry.
            long variationId = Insert(new ProductVariation()).Id;
            long itemId = service.AddGiftRegistryItem(new AddGiftRegistryItemRequest { GiftRegistryId = registryId, ProductVariationId = variationId, RequestedQuantity = 1 }).GiftRegistryItem.Id;
            // The update changes the quantity from 1 to 3, which the read at the end of the setup
            // confirms.
            service.UpdateGiftRegistryItem(new UpdateGiftRegistryItemRequestedQuantityRequest { GiftRegistryItemId = itemId, RequestedQuantity = 3 });
            service.AddGiftRegistryItemNote(new AddGiftRegistryItemNoteRequest { GiftRegistryItemId = itemId, Note = "Blue" });
            long orderId = Insert(new Order()).Id;
            Insert(new LineItem { OrderId = orderId, GiftRegistryItemId = itemId });
            // This second order's line has no registry item, so it must not appear among the
            // item's orders.
            Insert(new LineItem { OrderId = Insert(new Order()).Id });

            Assert.Equal(3, service.GetGiftRegistryItems(new GetGiftRegistryItemsRequest { GiftRegistryId = registryId }).GiftRegistryItems.Single().RequestedQuantity);
            Assert.Equal("Blue", service.GetGiftRegistryItemNote(new GetGiftRegistryItemNoteRequest { GiftRegistryItemId = itemId }).Note);
            Assert.Equal(orderId, service.GetOrdersByGiftRegistryItem(new GetOrdersByGiftRegistryItemRequest { GiftRegistryItemId = itemId }).Orders.Single().Id);
            // With RequestedQuantity left out, the update is refused with a single error that
            // names the field.
            Assert.Contains("RequestedQuantity", Assert.Throws<FaultException<ValidationFault>>(() => service.UpdateGiftRegistryItem(new UpdateGiftRegistryItemRequestedQuantityRequest { GiftRegistryItemId = itemId })).Detail.Errors.Single());
            service.RemoveGiftRegistryItem(new RemoveGiftRegistryItemRequest { GiftRegistryItemId = itemId });
            // After the item is removed, even reading its note fails with the item-not-found
            // detail.
            Assert.Equal(GiftRegistriesFault.FaultDetail.GiftRegistryItemNotFound, Assert.Throws<FaultException<GiftRegistriesFault>>(() => service.GetGiftRegistryItemNote(new GetGiftRegistryItemNoteRequest { GiftRegistryItemId = itemId })).Detail.Error);
        }

        private List<GiftRegistry> Search(string term)
        {
            return service.SearchGiftRegistries(new SearchGiftRegistriesRequest { ShopId = shopId, SearchTerm = term }).GiftRegistries;
        }
    }
}
