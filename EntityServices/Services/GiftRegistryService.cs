/*
 * Manages customers' gift registries and their items, with a new AcsContext for each call.
 * Registries and items are looked up through FindRegistry and FindItem, which throw gift registry
 * faults rather than the validation faults used for a missing shop or variation; FindItem is
 * internal and can be reached from the rest of the assembly. Requested quantities and notes are
 * edited in place on the item. Removing a registry removes its items in the same save. Orders are
 * tied to items through the GiftRegistryItemId on their line items.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.GiftRegistries;

    /// <summary>
    /// The gift registries of customers: the variations wished for an event, how many are asked for and bought,
    /// and a note on each. A cart line buys a registry item through its GiftRegistryItemId.
    /// </summary>
    public class GiftRegistryService : IGiftRegistryService
    {
        public CreateGiftRegistryResponse CreateGiftRegistry(CreateGiftRegistryRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateGiftRegistryRequest>(request, "CreateGiftRegistryRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop is checked before the customer; the customer id stored is the Id of the
                // customer that FindCustomer returns.
                DiscountService.CheckShop(db, request.ShopId, "CreateGiftRegistryRequest");
                GiftRegistry registry = new GiftRegistry
                {
                    ShopId = request.ShopId,
                    CustomerId = CustomerService.FindCustomer(db, request.CustomerId).Id,
                    Name = request.Name,
                    EventDate = request.EventDate,
                    ShippingContactId = request.ShippingContactId
                };
                db.GiftRegistries.Add(registry);
                db.SaveChanges();
                return new CreateGiftRegistryResponse { GiftRegistry = registry };
            }
        }

        public UpdateGiftRegistryResponse UpdateGiftRegistry(UpdateGiftRegistryRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateGiftRegistryRequest>(request, "UpdateGiftRegistryRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop and customer stay as they were created; only the name, event date and
                // shipping contact change.
                GiftRegistry registry = FindRegistry(db, request.Id);
                registry.Name = request.Name;
                registry.EventDate = request.EventDate;
                registry.ShippingContactId = request.ShippingContactId;
                db.SaveChanges();
                return new UpdateGiftRegistryResponse { GiftRegistry = registry };
            }
        }

        public GetGiftRegistryResponse GetGiftRegistry(GetGiftRegistryRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetGiftRegistryRequest>(request, "GetGiftRegistryRequest");
            using (AcsContext db = new AcsContext())
            {
                // No shop or customer check is made here; the registry is found by id alone.
                return new GetGiftRegistryResponse { GiftRegistry = FindRegistry(db, request.Id) };
            }
        }

        /// <summary>The customer's registries by event date.</summary>
        public GetGiftRegistriesByCustomerIdResponse GetGiftRegistriesByCustomerId(GetGiftRegistriesByCustomerIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetGiftRegistriesByCustomerIdRequest>(request, "GetGiftRegistriesByCustomerIdRequest");
            using (AcsContext db = new AcsContext())
            {
                // No check that the customer exists; an unknown id returns an empty list.
                List<GiftRegistry> registries = db.GiftRegistries.Where(g => g.CustomerId == request.CustomerId).OrderBy(g => g.EventDate).ToList();
                return new GetGiftRegistriesByCustomerIdResponse { GiftRegistries = registries };
            }
        }

        public AddGiftRegistryItemResponse AddGiftRegistryItem(AddGiftRegistryItemRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddGiftRegistryItemRequest>(request, "AddGiftRegistryItemRequest");
            using (AcsContext db = new AcsContext())
            {
                // The registry is loaded only so that a missing one throws GiftRegistryNotFound
                // before the variation is checked; the result is not used.
                FindRegistry(db, request.GiftRegistryId);
                if (!db.ProductVariations.Any(v => v.Id == request.ProductVariationId))
                {
                    throw FaultsAssembler.MakeValidationFaultException("AddGiftRegistryItemRequest", "Product variation not found.");
                }

                // There is no test for an existing item, so adding the same variation twice to a
                // registry gives two separate items.
                GiftRegistryItem item = new GiftRegistryItem
                {
                    GiftRegistryId = request.GiftRegistryId,
                    ProductVariationId = request.ProductVariationId,
                    RequestedQuantity = request.RequestedQuantity
                };
                db.GiftRegistryItems.Add(item);
                db.SaveChanges();
                return new AddGiftRegistryItemResponse { GiftRegistryItem = item };
            }
        }

        public GetGiftRegistryItemsResponse GetGiftRegistryItems(GetGiftRegistryItemsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetGiftRegistryItemsRequest>(request, "GetGiftRegistryItemsRequest");
            using (AcsContext db = new AcsContext())
            {
                // Finding the registry first makes an unknown id throw instead of returning an
                // empty list; the items come back in id order.
                long id = FindRegistry(db, request.GiftRegistryId).Id;
                return new GetGiftRegistryItemsResponse { GiftRegistryItems = db.GiftRegistryItems.Where(i => i.GiftRegistryId == id).OrderBy(i => i.Id).ToList() };
            }
        }

        public RemoveGiftRegistryItemResponse RemoveGiftRegistryItem(RemoveGiftRegistryItemRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveGiftRegistryItemRequest>(request, "RemoveGiftRegistryItemRequest");
            using (AcsContext db = new AcsContext())
            {
                // The response always reports true, because an unknown id throws in FindItem
                // before this point.
                db.GiftRegistryItems.Remove(FindItem(db, request.GiftRegistryItemId));
                db.SaveChanges();
                return new RemoveGiftRegistryItemResponse { Removed = true };
            }
        }

        /// <summary>Removes the registry and its items.</summary>
        public RemoveGiftRegistryResponse RemoveGiftRegistry(RemoveGiftRegistryRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveGiftRegistryRequest>(request, "RemoveGiftRegistryRequest");
            using (AcsContext db = new AcsContext())
            {
                GiftRegistry registry = FindRegistry(db, request.Id);
                // RemoveRange runs the query and marks each item of the registry for deletion,
                // then the registry itself is removed, and a single SaveChanges writes all of
                // these deletions, so no item is left referring to the deleted registry.
                db.GiftRegistryItems.RemoveRange(db.GiftRegistryItems.Where(i => i.GiftRegistryId == registry.Id));
                db.GiftRegistries.Remove(registry);
                db.SaveChanges();
                return new RemoveGiftRegistryResponse { Removed = true };
            }
        }

        public UpdateGiftRegistryItemRequestedQuantityResponse UpdateGiftRegistryItem(UpdateGiftRegistryItemRequestedQuantityRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateGiftRegistryItemRequestedQuantityRequest>(request, "UpdateGiftRegistryItemRequestedQuantityRequest");
            using (AcsContext db = new AcsContext())
            {
                GiftRegistryItem item = FindItem(db, request.GiftRegistryItemId);
                // Only the requested quantity changes; the item keeps its registry and variation.
                item.RequestedQuantity = request.RequestedQuantity;
                db.SaveChanges();
                return new UpdateGiftRegistryItemRequestedQuantityResponse { GiftRegistryItem = item };
            }
        }

        /// <summary>The shop's registries whose name, or customer's first, last or full name, holds the search term.</summary>
        public SearchGiftRegistriesResponse SearchGiftRegistries(SearchGiftRegistriesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SearchGiftRegistriesRequest>(request, "SearchGiftRegistriesRequest");
            using (AcsContext db = new AcsContext())
            {
                // The pattern is built in C#, so a null term concatenates to "%%", which matches
                // every non-null name; a % or _ inside the term acts as a LIKE wildcard.
                string pattern = "%" + request.SearchTerm + "%";
                // The customer is matched on first name, a space and last name joined together, so
                // a term found in either name, or one that spans the space, matches; the registry
                // name is tried too, and the results are sorted by event date.
                List<GiftRegistry> registries = (from g in db.GiftRegistries
                                                 join c in db.Customers on g.CustomerId equals c.Id
                                                 where g.ShopId == request.ShopId
                                                     && (EF.Functions.Like(g.Name, pattern) || EF.Functions.Like(c.FirstName + " " + c.LastName, pattern))
                                                 orderby g.EventDate
                                                 select g).ToList();
                return new SearchGiftRegistriesResponse { GiftRegistries = registries };
            }
        }

        public AddGiftRegistryItemNoteResponse AddGiftRegistryItemNote(AddGiftRegistryItemNoteRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddGiftRegistryItemNoteRequest>(request, "AddGiftRegistryItemNoteRequest");
            using (AcsContext db = new AcsContext())
            {
                GiftRegistryItem item = FindItem(db, request.GiftRegistryItemId);
                // The note replaces any earlier note, so calling this again overwrites it rather
                // than appending.
                item.Note = request.Note;
                db.SaveChanges();
                return new AddGiftRegistryItemNoteResponse { GiftRegistryItem = item };
            }
        }

        public GetGiftRegistryItemNoteResponse GetGiftRegistryItemNote(GetGiftRegistryItemNoteRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetGiftRegistryItemNoteRequest>(request, "GetGiftRegistryItemNoteRequest");
            using (AcsContext db = new AcsContext())
            {
                // A null note is returned as null; only a missing item throws.
                return new GetGiftRegistryItemNoteResponse { Note = FindItem(db, request.GiftRegistryItemId).Note };
            }
        }

        /// <summary>The orders with a line that bought the item, oldest first.</summary>
        public GetOrdersByGiftRegistryItemResponse GetOrdersByGiftRegistryItem(GetOrdersByGiftRegistryItemRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetOrdersByGiftRegistryItemRequest>(request, "GetOrdersByGiftRegistryItemRequest");
            using (AcsContext db = new AcsContext())
            {
                long id = FindItem(db, request.GiftRegistryItemId).Id;
                // Any makes the line items an existence test for each order, so an order with
                // several lines buying the item appears once; the orders are sorted by id.
                List<Order> orders = db.Orders.Where(o => db.LineItems.Any(l => l.OrderId == o.Id && l.GiftRegistryItemId == id)).OrderBy(o => o.Id).ToList();
                return new GetOrdersByGiftRegistryItemResponse { Orders = orders };
            }
        }

        /// <summary>The registry item of the id, else the GiftRegistriesFault GiftRegistryItemNotFound.</summary>
        internal static GiftRegistryItem FindItem(AcsContext db, long id)
        {
            GiftRegistryItem item = db.GiftRegistryItems.Find(id);
            if (item == null)
            {
                throw FaultsAssembler.MakeGiftRegistriesFaultException(GiftRegistriesFault.FaultDetail.GiftRegistryItemNotFound);
            }

            return item;
        }

        /// <summary>
        /// Used by update, get, item add, item listing and registry removal; a missing registry
        /// raises the GiftRegistryNotFound detail of the gift registries fault, not a validation
        /// fault.
        /// </summary>
        private static GiftRegistry FindRegistry(AcsContext db, long id)
        {
            GiftRegistry registry = db.GiftRegistries.Find(id);
            if (registry == null)
            {
                throw FaultsAssembler.MakeGiftRegistriesFaultException(GiftRegistriesFault.FaultDetail.GiftRegistryNotFound);
            }

            return registry;
        }
    }
}
