/*
 * Tests the locale service. Get-or-create inserts a locale the first time a code is seen and
 * returns that same row afterwards. The by-shop reads list the locales linked to a shop, and the
 * active variant also filters on the link's active flag. An unknown id is refused with a
 * validation error that mentions the id.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Locales;
    using Xunit;

    public class LocaleServiceTests : TestDatabase
    {
        private readonly LocaleService_Accessor locales = LocaleService_Accessor.AttachShadow(new LocaleService());

        [Fact]
        public void GetOrCreateLocaleByCodeCreatesTheLocaleOnceThenReturnsIt()
        {
            Locale created = locales.GetOrCreateLocaleByCode(new GetOrCreateLocaleByCodeRequest { Code = "en-US", Name = "English" }).Locale;
            // The second call gives no name. The same id, the stored name "English" and a single
            // locale overall show that no second row was made.
            Locale again = locales.GetOrCreateLocaleByCode(new GetOrCreateLocaleByCodeRequest { Code = "en-US" }).Locale;

            Assert.Equal(created.Id, again.Id);
            Assert.Equal("English", locales.GetLocale(new GetLocaleRequest { LocaleId = created.Id }).Locale.Name);
            Assert.Single(locales.GetLocalesAll(new GetLocalesAllRequest()).Locales);
        }

        [Fact]
        public void ByShopReadsAnswerTheLinkedLocalesAndTheActiveOnes()
        {
            Shop shop = Insert(new Shop { Name = "Shop", Active = true });
            Locale english = Insert(new Locale { Code = "en-US", Name = "English" });
            Locale french = Insert(new Locale { Code = "fr-FR", Name = "French" });
            // German is not linked to the shop, so it appears in neither list. French is linked
            // but inactive, so it appears only in the full list.
            Insert(new Locale { Code = "de-DE", Name = "German" });
            Insert(new ShopLocale { ShopId = shop.Id, LocaleId = english.Id, Active = true });
            Insert(new ShopLocale { ShopId = shop.Id, LocaleId = french.Id, Active = false });

            GetLocalesByShopRequest request = new GetLocalesByShopRequest { ShopId = shop.Id };
            // The expected sequence is in code order, so the locales are compared in order and not
            // as a set.
            Assert.Equal(new[] { "en-US", "fr-FR" }, locales.GetLocalesByShop(request).Locales.Select(l => l.Code));
            Assert.Equal(new[] { "en-US" }, locales.GetActiveLocalesByShop(request).Locales.Select(l => l.Code));
        }

        [Fact]
        public void AnUnknownLocaleIsRefused()
        {
            FaultException<ValidationFault> fault = Assert.Throws<FaultException<ValidationFault>>(
                () => locales.GetLocale(new GetLocaleRequest { LocaleId = 42 }));
            // The first error has to include the requested id, 42.
            Assert.Contains("42", fault.Detail.Errors[0]);
        }
    }
}
