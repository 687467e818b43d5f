/*
 * Declares the manufacturer operations as a contract. It covers create, update and an active
 * toggle, reads by id, by name, of all, of all active and a paged search, and a set of
 * manufacturer discount operations with list, create, update, read by id and delete. Every read
 * and discount method is prefixed with Manufacturer, and each has its own message pair.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Manufacturers;

    /// <summary>The operations of the ManufacturerService.</summary>
    public interface IManufacturerService
    {
        CreateManufacturerResponse CreateManufacturer(CreateManufacturerRequest request);

        UpdateManufacturerResponse UpdateManufacturer(UpdateManufacturerRequest request);

        /// <summary>
        /// Active state changes through its own toggle message rather than through
        /// UpdateManufacturer, and no delete is declared for manufacturers.
        /// </summary>
        ToggleActiveManufacturerResponse ToggleActiveManufacturer(ToggleActiveManufacturerRequest request);

        ManufacturerReadByIdResponse ManufacturerReadById(ManufacturerReadByIdRequest request);

        ManufacturerReadByNameResponse ManufacturerReadByName(ManufacturerReadByNameRequest request);

        ManufacturerReadAllResponse ManufacturerReadAll(ManufacturerReadAllRequest request);

        ManufacturerReadAllActiveResponse ManufacturerReadAllActive(ManufacturerReadAllActiveRequest request);

        /// <summary>
        /// The only paged read in this contract; paging inputs travel in
        /// ManufacturerReadPagedBySearchRequest.
        /// </summary>
        ManufacturerReadPagedBySearchResponse ManufacturerReadPagedBySearch(ManufacturerReadPagedBySearchRequest request);

        /// <summary>
        /// Manufacturer discount operations start here and follow the same list, create, update,
        /// read by id and delete shape as the customer and purchase discount sets.
        /// </summary>
        ManufacturerReadAllDiscountsResponse ManufacturerReadAllDiscounts(ManufacturerReadAllDiscountsRequest request);

        ManufacturerCreateDiscountResponse ManufacturerCreateDiscount(ManufacturerCreateDiscountRequest request);

        ManufacturerUpdateDiscountResponse ManufacturerUpdateDiscount(ManufacturerUpdateDiscountRequest request);

        ManufacturerGetDiscountByIdResponse ManufacturerGetDiscountById(ManufacturerGetDiscountByIdRequest request);

        ManufacturerDeleteDiscountResponse ManufacturerDeleteDiscount(ManufacturerDeleteDiscountRequest request);
    }
}
