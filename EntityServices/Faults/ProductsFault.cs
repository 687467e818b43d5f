/*
 * Names each way a Products request can fail, carried back as one fault value.
 */
namespace Telravex.Acs.Services.Messages.Products
{
    /// <summary>What goes wrong in the Products area.</summary>
    public class ProductsFault
    {
        /// <summary>
        /// Members number from zero in order, so inserting one above DuplicateProductId changes its
        /// value.
        /// </summary>
        public enum FaultDetail
        {
            ProductNotFound,
            DepartmentNotFound,
            LocaleNotFound,
            ImageNotFound,
            DigitalDownloadNotFound,
            InventoryNotFound,
            TranslationNotFound,
            ProductVariationNotFound,
            DuplicateProductId
        }

        public FaultDetail Error { get; set; }
    }
}
