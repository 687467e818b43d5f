/*
 * Looks up locales by id or by code, lists all of them or those of one shop, and creates a locale
 * for a code that has none. The shop listings go through ByShop, which filters the shop's
 * ShopLocale links, optionally to active ones, joins them to their locales and sorts by code.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Locales;

    /// <summary>Locales by their culture code, and the locales that a shop offers.</summary>
    public class LocaleService : ILocaleService
    {
        public LocaleResponse GetLocale(GetLocaleRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetLocaleRequest>(request, "GetLocaleRequest");
            using (AcsContext db = new AcsContext())
            {
                // Uses FirstOrDefault on the id rather than Find; an unknown id produces a fault
                // whose message includes that id.
                Locale locale = db.Locales.FirstOrDefault(l => l.Id == request.LocaleId);
                if (locale == null)
                {
                    throw FaultsAssembler.MakeValidationFaultException("GetLocaleRequest", "There is no locale " + request.LocaleId + ".");
                }

                return new LocaleResponse { Locale = locale };
            }
        }

        public LocalesResponse GetLocalesAll(GetLocalesAllRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetLocalesAllRequest>(request, "GetLocalesAllRequest");
            using (AcsContext db = new AcsContext())
            {
                return new LocalesResponse { Locales = db.Locales.OrderBy(l => l.Code).ToList() };
            }
        }

        /// <summary>The locales linked to the shop.</summary>
        public LocalesResponse GetLocalesByShop(GetLocalesByShopRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetLocalesByShopRequest>(request, "GetLocalesByShopRequest");
            using (AcsContext db = new AcsContext())
            {
                return new LocalesResponse { Locales = ByShop(db, request.ShopId, false) };
            }
        }

        /// <summary>The locales linked to the shop whose link is active.</summary>
        public LocalesResponse GetActiveLocalesByShop(GetLocalesByShopRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetLocalesByShopRequest>(request, "GetLocalesByShopRequest");
            using (AcsContext db = new AcsContext())
            {
                return new LocalesResponse { Locales = ByShop(db, request.ShopId, true) };
            }
        }

        /// <summary>The locale with the code, created where there is none.</summary>
        public LocaleResponse GetOrCreateLocaleByCode(GetOrCreateLocaleByCodeRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetOrCreateLocaleByCodeRequest>(request, "GetOrCreateLocaleByCodeRequest");
            using (AcsContext db = new AcsContext())
            {
                // The name in the request is used only when a new locale is created; an existing
                // locale keeps its name, and nothing is saved.
                Locale locale = db.Locales.FirstOrDefault(l => l.Code == request.Code);
                if (locale == null)
                {
                    locale = new Locale { Code = request.Code, Name = request.Name };
                    db.Locales.Add(locale);
                    db.SaveChanges();
                }

                return new LocaleResponse { Locale = locale };
            }
        }

        private static List<Locale> ByShop(AcsContext db, long shopId, bool activeOnly)
        {
            // With activeOnly false, s.Active || true holds for every link, so all of the shop's
            // links pass; with activeOnly true, only links whose Active is set pass. An unknown
            // shop gives an empty list.
            IQueryable<ShopLocale> links = db.ShopLocales.Where(s => s.ShopId == shopId && (s.Active || !activeOnly));
            // The join keeps each link's locale and drops the link itself, then sorts by code, as
            // GetLocalesAll does.
            return links.Join(db.Locales, s => s.LocaleId, l => l.Id, (s, l) => l).OrderBy(l => l.Code).ToList();
        }
    }
}
