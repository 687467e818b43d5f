/*
 * Names each way a Shops request can fail, carried back as one fault value.
 */
namespace Telravex.Acs.Services.Messages.Shops
{
    /// <summary>What goes wrong in the Shops area.</summary>
    public class ShopsFault
    {
        /// <summary>
        /// Ten members are numbered zero to nine in order, so adding one mid-list renumbers those
        /// after it.
        /// </summary>
        public enum FaultDetail
        {
            ShopNotFound,
            DuplicateShopName,
            ShopConfigurationNotFound,
            LocaleNotFound,
            CurrencyNotFound,
            SecretQuestionNotFound,
            ShopReportNotFound,
            ImportSchemaNotFound,
            InvalidImportRow,
            PageAnchorNotFound
        }

        public FaultDetail Error { get; set; }
    }
}
