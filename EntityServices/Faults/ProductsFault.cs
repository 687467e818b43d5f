namespace Telravex.Acs.Services.Messages.Products
{
    /// <summary>What goes wrong in the Products area.</summary>
    public class ProductsFault
    {
        public enum FaultDetail
        {
            ProductNotFound,
            DepartmentNotFound,
            LocaleNotFound,
            ImageNotFound,
            DigitalDownloadNotFound,
            InventoryNotFound
        }

        public FaultDetail Error { get; set; }
    }
}
