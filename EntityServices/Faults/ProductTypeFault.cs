/*
 * Names each way a ProductTyping request can fail.
 */
namespace Telravex.Acs.Services.Messages.ProductTyping
{
    /// <summary>What goes wrong in the ProductTyping area.</summary>
    public class ProductTypeFault
    {
        /// <summary>
        /// Members take values from zero in declaration order, so reordering them renumbers every
        /// later one.
        /// </summary>
        public enum FaultDetail
        {
            ProductTypeNotFound,
            DuplicateProductTypeName,
            ProductTypeInUse,
            ProductNotFound,
            AttributeNotFound
        }

        public FaultDetail Error { get; set; }
    }
}
