/*
 * Maintains each shop's manufacturers, unique by name within the shop, and their currency
 * discounts over a date range, with a new AcsContext for each call. Each public method validates
 * its request first; FindManufacturer, FindDiscount and CheckCurrency then turn a missing row into
 * a validation fault naming the request. Creates and updates test for a clashing name before
 * changing anything, and each write calls SaveChanges once at its end. Deleting a discount
 * compares the current local time with the discount's date range and is refused while the range
 * covers it.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Manufacturers;

    /// <summary>The manufacturers of each shop, unique by name, and their discounts.</summary>
    public class ManufacturerService : IManufacturerService
    {
        /// <summary>The problem named when a shop already has a manufacturer of the name.</summary>
        private static readonly string duplicateManufacturerException = "A manufacturer of this name already exists in the shop.";

        /// <summary>The problem named when a discount to delete applies now.</summary>
        private static readonly string DiscountInUse = "The discount is in use: its date range has started and not ended.";

        public CreateManufacturerResponse CreateManufacturer(CreateManufacturerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateManufacturerRequest>(request, "CreateManufacturerRequest");
            using (AcsContext db = new AcsContext())
            {
                // The same existence test as DiscountService.CheckShop, written here inline with
                // the same fault text.
                if (!db.Shops.Any(s => s.Id == request.ShopId))
                {
                    throw FaultsAssembler.MakeValidationFaultException("CreateManufacturerRequest", "Shop not found.");
                }

                // The uniqueness test is scoped to the shop, so the same name in another shop is
                // accepted.
                if (db.Manufacturers.Any(m => m.ShopId == request.ShopId && m.Name == request.Name))
                {
                    throw FaultsAssembler.MakeValidationFaultException("CreateManufacturerRequest", duplicateManufacturerException);
                }

                Manufacturer manufacturer = new Manufacturer { ShopId = request.ShopId, Name = request.Name, Active = request.Active };
                db.Manufacturers.Add(manufacturer);
                db.SaveChanges();
                return new CreateManufacturerResponse { Manufacturer = manufacturer };
            }
        }

        public UpdateManufacturerResponse UpdateManufacturer(UpdateManufacturerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateManufacturerRequest>(request, "UpdateManufacturerRequest");
            using (AcsContext db = new AcsContext())
            {
                Manufacturer manufacturer = FindManufacturer(db, request.Id, "UpdateManufacturerRequest");
                // The shop is taken from the stored manufacturer, and m.Id != request.Id leaves
                // the manufacturer itself out, so saving it under its current name passes.
                // Example: renaming manufacturer 7 to a name held by manufacturer 9 in the same
                // shop throws, while keeping its own name does not.
                if (db.Manufacturers.Any(m => m.ShopId == manufacturer.ShopId && m.Name == request.Name && m.Id != request.Id))
                {
                    throw FaultsAssembler.MakeValidationFaultException("UpdateManufacturerRequest", duplicateManufacturerException);
                }

                manufacturer.Name = request.Name;
                manufacturer.Active = request.Active;
                db.SaveChanges();
                return new UpdateManufacturerResponse { Manufacturer = manufacturer };
            }
        }

        public ToggleActiveManufacturerResponse ToggleActiveManufacturer(ToggleActiveManufacturerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ToggleActiveManufacturerRequest>(request, "ToggleActiveManufacturerRequest");
            using (AcsContext db = new AcsContext())
            {
                Manufacturer manufacturer = FindManufacturer(db, request.Id, "ToggleActiveManufacturerRequest");
                // Flips whatever value is stored, so two calls bring it back to where it started.
                manufacturer.Active = !manufacturer.Active;
                db.SaveChanges();
                return new ToggleActiveManufacturerResponse { Manufacturer = manufacturer };
            }
        }

        public ManufacturerReadByIdResponse ManufacturerReadById(ManufacturerReadByIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ManufacturerReadByIdRequest>(request, "ManufacturerReadByIdRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ManufacturerReadByIdResponse { Manufacturer = FindManufacturer(db, request.Id, "ManufacturerReadByIdRequest") };
            }
        }

        public ManufacturerReadByNameResponse ManufacturerReadByName(ManufacturerReadByNameRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ManufacturerReadByNameRequest>(request, "ManufacturerReadByNameRequest");
            using (AcsContext db = new AcsContext())
            {
                // The lookup is scoped to the shop; the same name in another shop is not found.
                Manufacturer manufacturer = db.Manufacturers.FirstOrDefault(m => m.ShopId == request.ShopId && m.Name == request.Name);
                if (manufacturer == null)
                {
                    throw FaultsAssembler.MakeValidationFaultException("ManufacturerReadByNameRequest", "Manufacturer not found.");
                }

                return new ManufacturerReadByNameResponse { Manufacturer = manufacturer };
            }
        }

        public ManufacturerReadAllResponse ManufacturerReadAll(ManufacturerReadAllRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ManufacturerReadAllRequest>(request, "ManufacturerReadAllRequest");
            using (AcsContext db = new AcsContext())
            {
                // All manufacturers of the shop, active or not, sorted by name; an unknown shop
                // gives an empty list.
                List<Manufacturer> manufacturers = db.Manufacturers.Where(m => m.ShopId == request.ShopId).OrderBy(m => m.Name).ToList();
                return new ManufacturerReadAllResponse { Manufacturers = manufacturers };
            }
        }

        public ManufacturerReadAllActiveResponse ManufacturerReadAllActive(ManufacturerReadAllActiveRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ManufacturerReadAllActiveRequest>(request, "ManufacturerReadAllActiveRequest");
            using (AcsContext db = new AcsContext())
            {
                // Only active manufacturers, sorted by name as in the full list.
                List<Manufacturer> manufacturers = db.Manufacturers.Where(m => m.ShopId == request.ShopId && m.Active).OrderBy(m => m.Name).ToList();
                return new ManufacturerReadAllActiveResponse { Manufacturers = manufacturers };
            }
        }

        public ManufacturerReadPagedBySearchResponse ManufacturerReadPagedBySearch(ManufacturerReadPagedBySearchRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ManufacturerReadPagedBySearchRequest>(request, "ManufacturerReadPagedBySearchRequest");
            using (AcsContext db = new AcsContext())
            {
                // The query is only composed here; it runs twice below, once for the page and once
                // for the count.
                IQueryable<Manufacturer> matches = db.Manufacturers.Where(m => m.ShopId == request.ShopId && EF.Functions.Like(m.Name, "%" + request.SearchTerm + "%"));
                // Example: PageIndex 2 with PageSize 10 skips 20 rows and takes the next 10, the
                // 21st to 30th by name; PageIndex 0 starts at the first row.
                List<Manufacturer> page = matches.OrderBy(m => m.Name).Skip(request.PageIndex * request.PageSize).Take(request.PageSize).ToList();
                // TotalCount counts every match, not only the rows on this page, so a caller can
                // work out how many pages there are.
                return new ManufacturerReadPagedBySearchResponse { Manufacturers = page, TotalCount = matches.Count() };
            }
        }

        public ManufacturerReadAllDiscountsResponse ManufacturerReadAllDiscounts(ManufacturerReadAllDiscountsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ManufacturerReadAllDiscountsRequest>(request, "ManufacturerReadAllDiscountsRequest");
            using (AcsContext db = new AcsContext())
            {
                // No check that the manufacturer exists; an unknown id returns an empty list,
                // sorted by start date.
                List<ManufacturerDiscount> discounts = db.ManufacturerDiscounts.Where(d => d.ManufacturerId == request.ManufacturerId).OrderBy(d => d.StartDate).ToList();
                return new ManufacturerReadAllDiscountsResponse { Discounts = discounts };
            }
        }

        public ManufacturerCreateDiscountResponse ManufacturerCreateDiscount(ManufacturerCreateDiscountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ManufacturerCreateDiscountRequest>(request, "ManufacturerCreateDiscountRequest");
            using (AcsContext db = new AcsContext())
            {
                // Both calls are made only for the faults they throw; here the currency is given
                // by id, whereas DiscountService resolves a currency code.
                FindManufacturer(db, request.ManufacturerId, "ManufacturerCreateDiscountRequest");
                CheckCurrency(db, request.CurrencyId, "ManufacturerCreateDiscountRequest");
                // The manufacturer and currency ids are stored as given, once the checks above
                // have passed.
                ManufacturerDiscount discount = new ManufacturerDiscount
                {
                    ManufacturerId = request.ManufacturerId,
                    CurrencyId = request.CurrencyId,
                    Amount = request.Amount,
                    IsPercentage = request.IsPercentage,
                    StartDate = request.StartDate,
                    EndDate = request.EndDate,
                };
                db.ManufacturerDiscounts.Add(discount);
                db.SaveChanges();
                return new ManufacturerCreateDiscountResponse { Discount = discount };
            }
        }

        public ManufacturerUpdateDiscountResponse ManufacturerUpdateDiscount(ManufacturerUpdateDiscountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ManufacturerUpdateDiscountRequest>(request, "ManufacturerUpdateDiscountRequest");
            using (AcsContext db = new AcsContext())
            {
                // The discount is found before the currency is checked, so an unknown discount id
                // is reported even when the currency is unknown as well. The currency, amount,
                // flag and dates are all replaced, and the manufacturer stays.
                ManufacturerDiscount discount = FindDiscount(db, request.Id, "ManufacturerUpdateDiscountRequest");
                CheckCurrency(db, request.CurrencyId, "ManufacturerUpdateDiscountRequest");
                discount.CurrencyId = request.CurrencyId;
                discount.Amount = request.Amount;
                discount.IsPercentage = request.IsPercentage;
                discount.StartDate = request.StartDate;
                discount.EndDate = request.EndDate;
                db.SaveChanges();
                return new ManufacturerUpdateDiscountResponse { Discount = discount };
            }
        }

        public ManufacturerGetDiscountByIdResponse ManufacturerGetDiscountById(ManufacturerGetDiscountByIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ManufacturerGetDiscountByIdRequest>(request, "ManufacturerGetDiscountByIdRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ManufacturerGetDiscountByIdResponse { Discount = FindDiscount(db, request.Id, "ManufacturerGetDiscountByIdRequest") };
            }
        }

        /// <summary>Deletes a discount, unless it is in use: its date range has started and not ended.</summary>
        public ManufacturerDeleteDiscountResponse ManufacturerDeleteDiscount(ManufacturerDeleteDiscountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ManufacturerDeleteDiscountRequest>(request, "ManufacturerDeleteDiscountRequest");
            using (AcsContext db = new AcsContext())
            {
                ManufacturerDiscount discount = FindDiscount(db, request.Id, "ManufacturerDeleteDiscountRequest");
                // Read once, so that both bounds are compared with the same instant.
                DateTime now = DateTime.Now;
                // Both ends are inclusive. Example: a range that started yesterday and ends
                // tomorrow is in use and throws, while one that ended yesterday or starts tomorrow
                // is deleted.
                if (discount.StartDate <= now && now <= discount.EndDate)
                {
                    throw FaultsAssembler.MakeValidationFaultException("ManufacturerDeleteDiscountRequest", DiscountInUse);
                }

                db.ManufacturerDiscounts.Remove(discount);
                db.SaveChanges();
                return new ManufacturerDeleteDiscountResponse();
            }
        }

        /// <summary>
        /// Shared by update, toggle, read by id and discount creation; Find gives null for an
        /// unknown id, which becomes the fault.
        /// </summary>
        private static Manufacturer FindManufacturer(AcsContext db, long id, string requestName)
        {
            Manufacturer manufacturer = db.Manufacturers.Find(id);
            if (manufacturer == null)
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, "Manufacturer not found.");
            }

            return manufacturer;
        }

        /// <summary>
        /// Shared by update, get and delete of discounts; each passes its own request name for the
        /// fault.
        /// </summary>
        private static ManufacturerDiscount FindDiscount(AcsContext db, long id, string requestName)
        {
            ManufacturerDiscount discount = db.ManufacturerDiscounts.Find(id);
            if (discount == null)
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, "Manufacturer discount not found.");
            }

            return discount;
        }

        /// <summary>
        /// Any tests whether the currency exists without loading its row.
        /// </summary>
        private static void CheckCurrency(AcsContext db, long currencyId, string requestName)
        {
            if (!db.Currencies.Any(c => c.Id == currencyId))
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, "Currency not found.");
            }
        }
    }
}
