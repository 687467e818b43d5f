namespace Telravex.Acs.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Shops;

    /// <summary>
    /// Shops, their configuration rows, the locales they offer, their activity log, secret questions and the
    /// sitemap of the administration site. The reports, imports and page anchors of IShopService are not written
    /// yet, so the class does not declare the interface.
    /// </summary>
    public class ShopService
    {
        public CreateShopResponse CreateShop(CreateShopRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateShopRequest>(request, "CreateShopRequest");
            using (AcsContext db = new AcsContext())
            {
                Shop shop = new Shop();
                Fill(db, shop, request.Name, request.Url, request.Active, request.CurrencyId, request.LocaleId);
                db.Shops.Add(shop);
                db.SaveChanges();
                return new CreateShopResponse { Shop = shop };
            }
        }

        public UpdateShopResponse UpdateShop(UpdateShopRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateShopRequest>(request, "UpdateShopRequest");
            using (AcsContext db = new AcsContext())
            {
                Shop shop = FindShop(db, request.ShopId);
                Fill(db, shop, request.Name, request.Url, request.Active, request.CurrencyId, request.LocaleId);
                db.SaveChanges();
                return new UpdateShopResponse { Shop = shop };
            }
        }

        /// <summary>Deletes the shop with its configuration rows, locale links and activity log.</summary>
        public DeleteShopResponse DeleteShop(DeleteShopRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteShopRequest>(request, "DeleteShopRequest");
            using (AcsContext db = new AcsContext())
            {
                Shop shop = FindShop(db, request.ShopId);
                db.ShopConfigurations.RemoveRange(db.ShopConfigurations.Where(c => c.ShopId == shop.Id));
                db.ShopLocales.RemoveRange(db.ShopLocales.Where(l => l.ShopId == shop.Id));
                db.ShopActivities.RemoveRange(db.ShopActivities.Where(a => a.ShopId == shop.Id));
                db.Shops.Remove(shop);
                db.SaveChanges();
                return new DeleteShopResponse();
            }
        }

        public ShopResponse GetShop(GetShopRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopRequest>(request, "GetShopRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ShopResponse { Shop = FindShop(db, request.ShopId) };
            }
        }

        public ShopResponse GetShopByName(GetShopByNameRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopByNameRequest>(request, "GetShopByNameRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ShopResponse { Shop = Found(db.Shops.FirstOrDefault(s => s.Name == request.Name)) };
            }
        }

        /// <summary>The shop at the request's Url.</summary>
        public ShopResponse GetShopByUrl(GetShopByNameRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopByNameRequest>(request, "GetShopByNameRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ShopResponse { Shop = Found(db.Shops.FirstOrDefault(s => s.Url == request.Url)) };
            }
        }

        /// <summary>The active shops.</summary>
        public ShopsResponse GetShops(GetShopsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopsRequest>(request, "GetShopsRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ShopsResponse { Shops = db.Shops.Where(s => s.Active).OrderBy(s => s.Name).ToList() };
            }
        }

        public ShopsResponse GetShopsAll(GetShopsAllRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopsAllRequest>(request, "GetShopsAllRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ShopsResponse { Shops = db.Shops.OrderBy(s => s.Name).ToList() };
            }
        }

        /// <summary>The shops whose name or URL contains the term, in any case.</summary>
        public ShopsResponse SearchShops(SearchShopsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SearchShopsRequest>(request, "SearchShopsRequest");
            using (AcsContext db = new AcsContext())
            {
                string pattern = "%" + request.Term + "%";
                List<Shop> shops = db.Shops
                    .Where(s => EF.Functions.Like(s.Name, pattern) || EF.Functions.Like(s.Url, pattern))
                    .OrderBy(s => s.Name)
                    .ToList();
                return new ShopsResponse { Shops = shops };
            }
        }

        public GetShopConfigurationByKeyResponse GetShopConfigurationByKey(GetShopConfigurationByKeyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopConfigurationByKeyRequest>(request, "GetShopConfigurationByKeyRequest");
            using (AcsContext db = new AcsContext())
            {
                FindShop(db, request.ShopId);
                ShopConfiguration configuration = db.ShopConfigurations.FirstOrDefault(c => c.ShopId == request.ShopId && c.Key == request.Key);
                return new GetShopConfigurationByKeyResponse { ShopConfiguration = Found(configuration) };
            }
        }

        public GetShopConfigurationsByShopAndTypeResponse GetShopConfigurationsByShopAndType(GetShopConfigurationsByShopAndTypeRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopConfigurationsByShopAndTypeRequest>(request, "GetShopConfigurationsByShopAndTypeRequest");
            using (AcsContext db = new AcsContext())
            {
                FindShop(db, request.ShopId);
                List<ShopConfiguration> configurations = db.ShopConfigurations
                    .Where(c => c.ShopId == request.ShopId && c.Type == request.Type)
                    .OrderBy(c => c.Key)
                    .ToList();
                return new GetShopConfigurationsByShopAndTypeResponse { ShopConfigurations = configurations };
            }
        }

        public GetShopConfigurationsByShopResponse GetShopConfigurationsByShop(GetShopConfigurationsByShopRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopConfigurationsByShopRequest>(request, "GetShopConfigurationsByShopRequest");
            using (AcsContext db = new AcsContext())
            {
                FindShop(db, request.ShopId);
                List<ShopConfiguration> configurations = db.ShopConfigurations.Where(c => c.ShopId == request.ShopId).OrderBy(c => c.Key).ToList();
                return new GetShopConfigurationsByShopResponse { ShopConfigurations = configurations };
            }
        }

        public GetShopConfigurationByIdResponse GetShopConfigurationById(GetShopConfigurationByIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopConfigurationByIdRequest>(request, "GetShopConfigurationByIdRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetShopConfigurationByIdResponse { ShopConfiguration = FindConfiguration(db, request.ShopConfigurationId) };
            }
        }

        public CreateShopConfigurationResponse CreateShopConfiguration(CreateShopConfigurationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateShopConfigurationRequest>(request, "CreateShopConfigurationRequest");
            using (AcsContext db = new AcsContext())
            {
                FindShop(db, request.ShopId);
                ShopConfiguration configuration = new ShopConfiguration
                {
                    ShopId = request.ShopId,
                    Key = request.Key,
                    Value = request.Value,
                    Type = request.Type
                };
                db.ShopConfigurations.Add(configuration);
                db.SaveChanges();
                return new CreateShopConfigurationResponse { ShopConfiguration = configuration };
            }
        }

        public UpdateShopConfigurationResponse UpdateShopConfiguration(UpdateShopConfigurationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateShopConfigurationRequest>(request, "UpdateShopConfigurationRequest");
            using (AcsContext db = new AcsContext())
            {
                ShopConfiguration configuration = FindConfiguration(db, request.ShopConfigurationId);
                configuration.Key = request.Key;
                configuration.Value = request.Value;
                configuration.Type = request.Type;
                db.SaveChanges();
                return new UpdateShopConfigurationResponse { ShopConfiguration = configuration };
            }
        }

        public DeleteShopConfigurationResponse DeleteShopConfiguration(DeleteShopConfigurationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteShopConfigurationRequest>(request, "DeleteShopConfigurationRequest");
            using (AcsContext db = new AcsContext())
            {
                db.ShopConfigurations.Remove(FindConfiguration(db, request.ShopConfigurationId));
                db.SaveChanges();
                return new DeleteShopConfigurationResponse();
            }
        }

        /// <summary>Links a locale to the shop; a default link makes it the shop's locale.</summary>
        public AddLocaleResponse AddLocale(AddLocaleRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddLocaleRequest>(request, "AddLocaleRequest");
            using (AcsContext db = new AcsContext())
            {
                Shop shop = FindShop(db, request.ShopId);
                if (!db.Locales.Any(l => l.Id == request.LocaleId))
                {
                    throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.LocaleNotFound);
                }

                ShopLocale link = new ShopLocale { ShopId = shop.Id, LocaleId = request.LocaleId };
                db.ShopLocales.Add(link);
                SetLink(db, shop, link, request.Active, request.IsDefault);
                db.SaveChanges();
                return new AddLocaleResponse { ShopLocale = link };
            }
        }

        /// <summary>Changes the active and default flags of the shop's link to the locale.</summary>
        public ChangeLocaleResponse ChangeLocale(ChangeLocaleRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ChangeLocaleRequest>(request, "ChangeLocaleRequest");
            using (AcsContext db = new AcsContext())
            {
                Shop shop = FindShop(db, request.ShopId);
                ShopLocale link = FindLink(db, request.ShopId, request.LocaleId);
                SetLink(db, shop, link, request.Active, request.IsDefault);
                db.SaveChanges();
                return new ChangeLocaleResponse { ShopLocale = link };
            }
        }

        public RemoveLocaleResponse RemoveLocale(RemoveLocaleRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveLocaleRequest>(request, "RemoveLocaleRequest");
            using (AcsContext db = new AcsContext())
            {
                FindShop(db, request.ShopId);
                db.ShopLocales.Remove(FindLink(db, request.ShopId, request.LocaleId));
                db.SaveChanges();
                return new RemoveLocaleResponse();
            }
        }

        /// <summary>Records what was done in the shop, by whom, now.</summary>
        public AddActivityResponse AddActivity(AddActivityRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddActivityRequest>(request, "AddActivityRequest");
            using (AcsContext db = new AcsContext())
            {
                FindShop(db, request.ShopId);
                ShopActivity activity = new ShopActivity
                {
                    ShopId = request.ShopId,
                    Description = request.Description,
                    UserName = request.UserName,
                    Date = DateTime.UtcNow
                };
                db.ShopActivities.Add(activity);
                db.SaveChanges();
                return new AddActivityResponse { ShopActivity = activity };
            }
        }

        public CreateSecretQuestionResponse CreateSecretQuestion(CreateSecretQuestionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateSecretQuestionRequest>(request, "CreateSecretQuestionRequest");
            using (AcsContext db = new AcsContext())
            {
                FindShop(db, request.ShopId);
                SecretQuestion question = new SecretQuestion { ShopId = request.ShopId, Question = request.Question };
                db.SecretQuestions.Add(question);
                db.SaveChanges();
                return new CreateSecretQuestionResponse { SecretQuestion = question };
            }
        }

        public UpdateSecretQuestionResponse UpdateSecretQuestion(UpdateSecretQuestionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateSecretQuestionRequest>(request, "UpdateSecretQuestionRequest");
            using (AcsContext db = new AcsContext())
            {
                SecretQuestion question = FindSecretQuestion(db, request.SecretQuestionId);
                question.Question = request.Question;
                db.SaveChanges();
                return new UpdateSecretQuestionResponse { SecretQuestion = question };
            }
        }

        public DeleteSecretQuestionResponse DeleteSecretQuestion(DeleteSecretQuestionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteSecretQuestionRequest>(request, "DeleteSecretQuestionRequest");
            using (AcsContext db = new AcsContext())
            {
                db.SecretQuestions.Remove(FindSecretQuestion(db, request.SecretQuestionId));
                db.SaveChanges();
                return new DeleteSecretQuestionResponse();
            }
        }

        public GetSecretQuestionByIdResponse GetSecretQuestionById(GetSecretQuestionByIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetSecretQuestionByIdRequest>(request, "GetSecretQuestionByIdRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetSecretQuestionByIdResponse { SecretQuestion = FindSecretQuestion(db, request.SecretQuestionId) };
            }
        }

        /// <summary>The questions the shop offers.</summary>
        public GetSecretQuestionByShopResponse GetSecretQuestionByShop(GetSecretQuestionByShopRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetSecretQuestionByShopRequest>(request, "GetSecretQuestionByShopRequest");
            using (AcsContext db = new AcsContext())
            {
                FindShop(db, request.ShopId);
                List<SecretQuestion> questions = db.SecretQuestions.Where(q => q.ShopId == request.ShopId).OrderBy(q => q.Question).ToList();
                return new GetSecretQuestionByShopResponse { SecretQuestions = questions };
            }
        }

        /// <summary>The question that the customer's user chose, if any.</summary>
        public GetSecretQuestionByCustomerResponse GetSecretQuestionByCustomer(GetSecretQuestionByCustomerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetSecretQuestionByCustomerRequest>(request, "GetSecretQuestionByCustomerRequest");
            using (AcsContext db = new AcsContext())
            {
                User user = UserService.FindUser(db, CustomerService.FindCustomer(db, request.CustomerId).UserId ?? 0);
                return new GetSecretQuestionByCustomerResponse { SecretQuestion = ChosenQuestion(db, user) };
            }
        }

        /// <summary>The question that the user of the name chose, if any.</summary>
        public GetSecretQuestionByUsernameResponse GetSecretQuestionByUsername(GetSecretQuestionByUsernameRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetSecretQuestionByUsernameRequest>(request, "GetSecretQuestionByUsernameRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetSecretQuestionByUsernameResponse { SecretQuestion = ChosenQuestion(db, UserService.FindUser(db, request.Username)) };
            }
        }

        public GetActiveSitemapsResponse GetActiveSitemaps(GetActiveSitemapsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetActiveSitemapsRequest>(request, "GetActiveSitemapsRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetActiveSitemapsResponse { Sitemaps = db.Sitemaps.Where(s => s.Active).OrderBy(s => s.Id).ToList() };
            }
        }

        public GetSitemapsByRoleForAssociationResponse GetSitemapsByRoleForAssociation(GetSitemapsByRoleForAssociationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetSitemapsByRoleForAssociationRequest>(request, "GetSitemapsByRoleForAssociationRequest");
            using (AcsContext db = new AcsContext())
            {
                UserService.FindRole(db, request.RoleId);
                return new GetSitemapsByRoleForAssociationResponse
                {
                    Sitemaps = db.Sitemaps.OrderBy(s => s.Id).ToList(),
                    AssociatedSitemapIds = db.SitemapRoles.Where(r => r.RoleId == request.RoleId).Select(r => r.SitemapId).ToList()
                };
            }
        }

        public UpdateSitemapsRoleResponse UpdateSitemapsRole(UpdateSitemapsRoleRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateSitemapsRoleRequest>(request, "UpdateSitemapsRoleRequest");
            using (AcsContext db = new AcsContext())
            {
                UserService.FindRole(db, request.RoleId);
                db.SitemapRoles.RemoveRange(db.SitemapRoles.Where(r => r.RoleId == request.RoleId));
                db.SitemapRoles.AddRange(db.Sitemaps.Where(s => request.SitemapIds.Contains(s.Id)).Select(s => new SitemapRole { SitemapId = s.Id, RoleId = request.RoleId }));
                db.SaveChanges();
                return new UpdateSitemapsRoleResponse();
            }
        }

        /// <summary>The sitemap entries that the user's roles reach.</summary>
        public GetSitemapsByUserResponse GetSitemapsByUser(GetSitemapsByUserRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetSitemapsByUserRequest>(request, "GetSitemapsByUserRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetSitemapsByUserResponse { Sitemaps = SitemapsOf(db, request.UserId).OrderBy(s => s.Id).ToList() };
            }
        }

        /// <summary>Whether the user's roles reach the sitemap entry of the name.</summary>
        public GetSitemapAccessByNameAndUserResponse GetSitemapAccessByNameAndUser(GetSitemapAccessByNameAndUserRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetSitemapAccessByNameAndUserRequest>(request, "GetSitemapAccessByNameAndUserRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetSitemapAccessByNameAndUserResponse { HasAccess = SitemapsOf(db, request.UserId).Any(s => s.Name == request.Name) };
            }
        }

        internal static SecretQuestion FindSecretQuestion(AcsContext db, long secretQuestionId)
        {
            SecretQuestion question = db.SecretQuestions.FirstOrDefault(q => q.Id == secretQuestionId);
            if (question == null)
            {
                throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.SecretQuestionNotFound);
            }

            return question;
        }

        internal static SecretQuestion ChosenQuestion(AcsContext db, User user)
        {
            return db.SecretQuestions.FirstOrDefault(q => q.Id == user.SecretQuestionId);
        }

        private static IQueryable<Sitemap> SitemapsOf(AcsContext db, long userId)
        {
            UserService.FindUser(db, userId);
            return db.Sitemaps.Where(s => db.SitemapRoles.Any(r => r.SitemapId == s.Id && db.UserRoles.Any(u => u.UserId == userId && u.RoleId == r.RoleId)));
        }

        private static Shop FindShop(AcsContext db, long shopId)
        {
            return Found(db.Shops.FirstOrDefault(s => s.Id == shopId));
        }

        private static Shop Found(Shop shop)
        {
            if (shop == null)
            {
                throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.ShopNotFound);
            }

            return shop;
        }

        private static ShopConfiguration FindConfiguration(AcsContext db, long shopConfigurationId)
        {
            return Found(db.ShopConfigurations.FirstOrDefault(c => c.Id == shopConfigurationId));
        }

        private static ShopConfiguration Found(ShopConfiguration configuration)
        {
            if (configuration == null)
            {
                throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.ShopConfigurationNotFound);
            }

            return configuration;
        }

        private static ShopLocale FindLink(AcsContext db, long shopId, long localeId)
        {
            ShopLocale link = db.ShopLocales.FirstOrDefault(l => l.ShopId == shopId && l.LocaleId == localeId);
            if (link == null)
            {
                throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.LocaleNotFound);
            }

            return link;
        }

        /// <summary>Sets the flags of a link; the default link becomes the shop's locale, the others lose the flag.</summary>
        private static void SetLink(AcsContext db, Shop shop, ShopLocale link, bool active, bool isDefault)
        {
            link.Active = active;
            link.IsDefault = isDefault;
            if (isDefault)
            {
                shop.LocaleId = link.LocaleId;
                foreach (ShopLocale other in db.ShopLocales.Where(l => l.ShopId == shop.Id && l.LocaleId != link.LocaleId && l.IsDefault))
                {
                    other.IsDefault = false;
                }
            }
        }

        /// <summary>Sets the columns of a shop; its name is unique and its currency and locale must exist.</summary>
        private static void Fill(AcsContext db, Shop shop, string name, string url, bool active, long? currencyId, long? localeId)
        {
            if (db.Shops.Any(s => s.Name == name && s.Id != shop.Id))
            {
                throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.DuplicateShopName);
            }

            if (currencyId.HasValue && !db.Currencies.Any(c => c.Id == currencyId.Value))
            {
                throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.CurrencyNotFound);
            }

            if (localeId.HasValue && !db.Locales.Any(l => l.Id == localeId.Value))
            {
                throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.LocaleNotFound);
            }

            shop.Name = name;
            shop.Url = url;
            shop.Active = active;
            shop.CurrencyId = currencyId;
            shop.LocaleId = localeId;
        }
    }
}
