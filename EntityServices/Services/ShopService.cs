/*
 * Manages shops and the records that hang off them: configuration key/value rows, locale links, an
 * activity log, reports, page anchors, secret questions, role-based sitemap access, and CSV
 * imports of products or customers. Each public method opens its own AcsContext, most confirm the
 * shop exists through FindShop, and each saves at most once. Locale links go through SetLink,
 * which keeps one default per shop and mirrors it in the shop's LocaleId. Imports pass through
 * CsvRows, which splits text into rows of values, and ImportRows, which turns those rows into
 * create requests and collects problems. DoImport then hands each finished request to
 * ProductService or CustomerService.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using Microsoft.EntityFrameworkCore;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Customers;
    using Telravex.Acs.Services.Messages.Products;
    using Telravex.Acs.Services.Messages.Shops;

    /// <summary>
    /// Shops, their configuration rows, the locales they offer, their activity log, reports, imports, page anchors,
    /// secret questions and the sitemap of the administration site.
    /// </summary>
    public class ShopService : IShopService
    {
        public CreateShopResponse CreateShop(CreateShopRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateShopRequest>(request, "CreateShopRequest");
            using (AcsContext db = new AcsContext())
            {
                Shop shop = new Shop();
                // Fill runs before Add. Its duplicate-name check excludes shop.Id, which still
                // holds the default value on a new shop.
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
                // Fill may rename the shop. A name held by another shop faults, while keeping the
                // shop's own name passes because its own Id is excluded.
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
                // Configuration rows, locale links and activity entries are queued for removal
                // before the shop, and all of them go out in the single SaveChanges.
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
                // Found turns a missing name into ShopNotFound, the same fault as a missing id.
                return new ShopResponse { Shop = Found(db.Shops.FirstOrDefault(s => s.Name == request.Name)) };
            }
        }

        /// <summary>The shop at the request's Url.</summary>
        public ShopResponse GetShopByUrl(GetShopByNameRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopByNameRequest>(request, "GetShopByNameRequest");
            using (AcsContext db = new AcsContext())
            {
                // Only the request's Url is read here; its Name plays no part.
                return new ShopResponse { Shop = Found(db.Shops.FirstOrDefault(s => s.Url == request.Url)) };
            }
        }

        /// <summary>The active shops.</summary>
        public ShopsResponse GetShops(GetShopsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopsRequest>(request, "GetShopsRequest");
            using (AcsContext db = new AcsContext())
            {
                // Inactive shops are left out here; GetShopsAll includes them.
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
                // The term is wrapped in SQL LIKE wildcards, so "mart" becomes "%mart%" and
                // matches anywhere in the name or URL. A % or _ inside the term also acts as a
                // wildcard. An empty or null term gives "%%", which matches every shop whose name
                // or URL is not null.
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
                // The shop is checked first, so an unknown shop reports ShopNotFound, and an
                // unknown key on a known shop reports ShopConfigurationNotFound.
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
                // Type is matched exactly, and rows come back in Key order.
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
                // Only the shop's existence is checked before the new row is inserted.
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
                // The row keeps its ShopId; only Key, Value and Type are replaced.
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
                // The locale itself must exist before a link to it is made; the shop was checked
                // just above.
                if (!db.Locales.Any(l => l.Id == request.LocaleId))
                {
                    throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.LocaleNotFound);
                }

                ShopLocale link = new ShopLocale { ShopId = shop.Id, LocaleId = request.LocaleId };
                // The link is added to the context before SetLink, so the new link and any change
                // SetLink makes to the shop go out in the same save.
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
                // FindLink faults with LocaleNotFound when the shop has no link to the locale,
                // even if the locale itself exists.
                ShopLocale link = FindLink(db, request.ShopId, request.LocaleId);
                // Passing IsDefault false for the current default clears only the link's flag; the
                // shop's LocaleId stays as it was.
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
                // Only the link row is removed; the locale itself is untouched.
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
                // Date is the server's UTC clock at the moment of the call, never a value from the
                // request.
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

        /// <summary>The reports the shop offers, by name.</summary>
        public GetShopReportsResponse GetShopReports(GetShopReportsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopReportsRequest>(request, "GetShopReportsRequest");
            using (AcsContext db = new AcsContext())
            {
                FindShop(db, request.ShopId);
                // The shop is checked so that an unknown shop faults instead of listing nothing.
                return new GetShopReportsResponse { ShopReports = db.ShopReports.Where(r => r.ShopId == request.ShopId).OrderBy(r => r.Name).ToList() };
            }
        }

        public GetShopReportByNameResponse GetShopReportByName(GetShopReportByNameRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShopReportByNameRequest>(request, "GetShopReportByNameRequest");
            using (AcsContext db = new AcsContext())
            {
                // No shop check comes before this lookup, so an unknown shop and an unknown report
                // name both report ShopReportNotFound.
                ShopReport report = db.ShopReports.FirstOrDefault(r => r.ShopId == request.ShopId && r.Name == request.Name);
                if (report == null)
                {
                    throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.ShopReportNotFound);
                }

                return new GetShopReportByNameResponse { ShopReport = report };
            }
        }

        /// <summary>The columns that an import of the type reads.</summary>
        public GetImportSchemaByTypeResponse GetImportSchemaByType(GetImportSchemaByTypeRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetImportSchemaByTypeRequest>(request, "GetImportSchemaByTypeRequest");
            using (AcsContext db = new AcsContext())
            {
                // The schema is found by its Type string; an unknown type faults with
                // ImportSchemaNotFound.
                return new GetImportSchemaByTypeResponse { ImportSchema = FindImportSchema(db, request.Type) };
            }
        }

        /// <summary>The first Count rows of the CSV text, with the problems that would stop their import.</summary>
        public GetImportSampleRowsResponse GetImportSampleRows(GetImportSampleRowsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetImportSampleRowsRequest>(request, "GetImportSampleRowsRequest");
            using (AcsContext db = new AcsContext())
            {
                ImportSchema schema = FindImportSchema(db, request.Type);
                // Rows are cut to Count before conversion, so problems cite row numbers from 1 to
                // Count, and a Count of zero gives no rows and no problems. The requests that
                // ImportRows returns are discarded here, so nothing is created.
                List<List<string>> rows = CsvRows(request.Data).Take(request.Count).ToList();
                List<string> problems = new List<string>();
                ImportRows(schema, rows, problems);
                return new GetImportSampleRowsResponse { Rows = rows, Problems = problems };
            }
        }

        /// <summary>
        /// Creates a product or customer of the shop for each row of the CSV text, through ProductService or
        /// CustomerService; products take the shop's locale. A row with a problem stops the import before any is created.
        /// </summary>
        public void DoImport(DoImportRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DoImportRequest>(request, "DoImportRequest");
            // shop and rows are declared outside the using block so they outlive this context; the
            // create calls run only after the context is disposed.
            Shop shop;
            List<object> rows;
            using (AcsContext db = new AcsContext())
            {
                shop = FindShop(db, request.ShopId);
                List<string> problems = new List<string>();
                // The whole text is converted and checked before anything is created. Any problem
                // at all faults with InvalidImportRow, and the problem texts themselves are not
                // returned; GetImportSampleRows is the way to see them.
                rows = ImportRows(FindImportSchema(db, request.Type), CsvRows(request.Data), problems);
                if (problems.Count > 0)
                {
                    throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.InvalidImportRow);
                }
            }

            foreach (object row in rows)
            {
                // ImportRows builds CreateProductRequest objects for a "Products" schema and
                // CreateCustomerRequest objects for any other type, so a row that is not a product
                // request is always a customer request and the cast below succeeds.
                CreateProductRequest product = row as CreateProductRequest;
                if (product != null)
                {
                    product.ShopId = shop.Id;
                    // A shop without a locale passes 0 as LocaleId. Each row becomes its own
                    // CreateProduct or CreateCustomer call, in row order.
                    product.LocaleId = shop.LocaleId ?? 0;
                    new ProductService().CreateProduct(product);
                }
                else
                {
                    CreateCustomerRequest customer = (CreateCustomerRequest)row;
                    customer.ShopId = shop.Id;
                    new CustomerService().CreateCustomer(customer);
                }
            }
        }

        /// <summary>The shop's active anchors whose name or content contains the term, in any case.</summary>
        public GetActivePageAnchorsBySearchResponse GetActivePageAnchorsBySearch(GetActivePageAnchorsBySearchRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetActivePageAnchorsBySearchRequest>(request, "GetActivePageAnchorsBySearchRequest");
            using (AcsContext db = new AcsContext())
            {
                // The same wildcard wrapping as in SearchShops, so the term matches anywhere in
                // the anchor's name or content.
                string pattern = "%" + request.Term + "%";
                List<PageAnchor> anchors = ActiveAnchors(db, request.ShopId)
                    .Where(a => EF.Functions.Like(a.Name, pattern) || EF.Functions.Like(a.Content, pattern))
                    .OrderBy(a => a.Name)
                    .ToList();
                return new GetActivePageAnchorsBySearchResponse { PageAnchors = anchors };
            }
        }

        /// <summary>The shop's active anchors in the panes, pane by pane in their order.</summary>
        public GetActivePageAnchorsByPanesResponse GetActivePageAnchorsByPanes(GetActivePageAnchorsByPanesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetActivePageAnchorsByPanesRequest>(request, "GetActivePageAnchorsByPanesRequest");
            using (AcsContext db = new AcsContext())
            {
                // request.Panes becomes an IN list. Results are ordered by pane value and then by
                // SortOrder, not by the order in which the panes appear in the request.
                List<PageAnchor> anchors = ActiveAnchors(db, request.ShopId)
                    .Where(a => request.Panes.Contains(a.Pane))
                    .OrderBy(a => a.Pane)
                    .ThenBy(a => a.SortOrder)
                    .ToList();
                return new GetActivePageAnchorsByPanesResponse { PageAnchors = anchors };
            }
        }

        public GetActivePageAnchorByNameResponse GetActivePageAnchorByName(GetActivePageAnchorByNameRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetActivePageAnchorByNameRequest>(request, "GetActivePageAnchorByNameRequest");
            using (AcsContext db = new AcsContext())
            {
                // Only the shop's active anchors are searched, so an inactive anchor of that name
                // reports PageAnchorNotFound.
                PageAnchor anchor = ActiveAnchors(db, request.ShopId).FirstOrDefault(a => a.Name == request.Name);
                if (anchor == null)
                {
                    throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.PageAnchorNotFound);
                }

                return new GetActivePageAnchorByNameResponse { PageAnchor = anchor };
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
                // Only the text changes; the question stays with its shop.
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
                // Questions are sorted by their text.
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
                // A customer with no user passes 0 to UserService.FindUser. The customer and user
                // lookups both run before the question is read.
                User user = UserService.FindUser(db, CustomerService.FindCustomer(db, request.CustomerId).UserId ?? 0);
                // When the user has chosen no question, the response carries null rather than a
                // fault.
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
                // Returns every active entry in Id order, whatever the user or role.
                return new GetActiveSitemapsResponse { Sitemaps = db.Sitemaps.Where(s => s.Active).OrderBy(s => s.Id).ToList() };
            }
        }

        public GetSitemapsByRoleForAssociationResponse GetSitemapsByRoleForAssociation(GetSitemapsByRoleForAssociationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetSitemapsByRoleForAssociationRequest>(request, "GetSitemapsByRoleForAssociationRequest");
            using (AcsContext db = new AcsContext())
            {
                // The role is looked up before the lists are built. The response holds every entry
                // plus the ids linked to the role, so a caller can mark the linked ones.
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
                // All of the role's existing links are removed and rebuilt from the request, so
                // the request's list replaces the role's access rather than adding to it. The ids
                // are resolved through Sitemaps, so unknown ids are dropped and a repeated id
                // yields one link. An empty list leaves the role with no entries, and the removal
                // and inserts go out in one SaveChanges.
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
                // Access is true when an entry with exactly that name is reachable through any of
                // the user's roles; an unknown name gives false.
                return new GetSitemapAccessByNameAndUserResponse { HasAccess = SitemapsOf(db, request.UserId).Any(s => s.Name == request.Name) };
            }
        }

        private static IQueryable<PageAnchor> ActiveAnchors(AcsContext db, long shopId)
        {
            // The shop check runs at once. The returned query runs only when the caller enumerates
            // it, after the caller has added its own filters.
            FindShop(db, shopId);
            return db.PageAnchors.Where(a => a.ShopId == shopId && a.Active);
        }

        private static ImportSchema FindImportSchema(AcsContext db, string type)
        {
            ImportSchema schema = db.ImportSchemas.FirstOrDefault(s => s.Type == type);
            if (schema == null)
            {
                throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.ImportSchemaNotFound);
            }

            return schema;
        }

        /// <summary>
        /// The create requests of the schema's type filled from the rows, whose values are in the order of the schema's
        /// columns (the requests' property names); adds to the problems each row of the wrong length, value of the
        /// wrong type and value that breaks a rule of its property.
        /// </summary>
        private static List<object> ImportRows(ImportSchema schema, List<List<string>> rows, List<string> problems)
        {
            // Columns are split on commas without trimming, so each part must match a property
            // name of the request type exactly.
            string[] columns = schema.Columns.Split(',');
            List<object> requests = new List<object>();
            // number counts from 1 so that problem texts give each row's position. The request
            // list keeps one entry for every row, including rows with problems, so positions stay
            // aligned.
            for (int number = 1; number <= rows.Count; number++)
            {
                List<string> values = rows[number - 1];
                // Only the Type "Products" gives product requests; every other type gives customer
                // requests.
                object request = schema.Type == "Products" ? new CreateProductRequest() : new CreateCustomerRequest();
                requests.Add(request);
                // A row of the wrong length is reported and none of its values are set. For
                // example, Columns "A,B" and a row holding one value give "Row 1: 1 values for the
                // columns A,B."
                if (values.Count != columns.Length)
                {
                    problems.Add(string.Format("Row {0}: {1} values for the columns {2}.", number, values.Count, schema.Columns));
                    continue;
                }

                for (int i = 0; i < columns.Length; i++)
                {
                    PropertyInfo property = request.GetType().GetProperty(columns[i]);
                    try
                    {
                        // Each text value is converted to the property's type with the invariant
                        // culture, so "1.5" reads as one and a half whatever the server's culture
                        // is.
                        property.SetValue(request, Convert.ChangeType(values[i], property.PropertyType, CultureInfo.InvariantCulture));
                    }
                    catch (FormatException)
                    {
                        // A value that cannot be parsed is reported, its rule check is skipped,
                        // and the loop moves on to the next column.
                        problems.Add(string.Format("Row {0}: '{1}' is not a valid {2}.", number, values[i], columns[i]));
                        continue;
                    }

                    List<ValidationResult> results = new List<ValidationResult>();
                    // Only the attributes on this one property are checked, against the value just
                    // set; rules that span several properties do not run here.
                    Validator.TryValidateProperty(property.GetValue(request), new ValidationContext(request) { MemberName = columns[i] }, results);
                    // Each failed rule adds one problem, prefixed with the row number.
                    problems.AddRange(results.Select(r => string.Format("Row {0}: {1}", number, r.ErrorMessage)));
                }
            }

            return requests;
        }

        /// <summary>The rows of a CSV text; a quoted value may hold commas, line breaks and doubled quotes. Blank lines are skipped.</summary>
        private static List<List<string>> CsvRows(string text)
        {
            List<List<string>> rows = new List<List<string>>();
            List<string> row = new List<string>();
            StringBuilder value = new StringBuilder();
            bool quoted = false;
            // A newline is appended so the last row is emitted even when the text has no final
            // line break; if the text already ends in one, the extra blank line is dropped. A null
            // text becomes just the newline and yields no rows.
            string csv = text + "\n";
            for (int i = 0; i < csv.Length; i++)
            {
                char c = csv[i];
                // Inside quotes, two quote characters in a row stand for one quote. i is advanced
                // past the second one so it does not toggle the quoted state.
                if (quoted && c == '"' && i + 1 < csv.Length && csv[i + 1] == '"')
                {
                    value.Append(c);
                    i++;
                }
                else if (c == '"')
                {
                    // Any other quote only toggles quoted and is not kept. For example, "x""y"
                    // becomes x"y, and a"b outside quotes becomes ab.
                    quoted = !quoted;
                }
                else if (quoted || (c != ',' && c != '\n' && c != '\r'))
                {
                    // Inside quotes every character is part of the value, including commas and
                    // line breaks. Outside quotes, every character except comma, newline and
                    // carriage return is.
                    value.Append(c);
                }
                else if (c != '\r')
                {
                    // Reached only for an unquoted comma or newline. Carriage returns outside
                    // quotes are dropped, so CRLF and LF line endings give the same rows.
                    row.Add(value.ToString());
                    value.Clear();
                    if (c == '\n')
                    {
                        // A line whose only value is empty counts as blank and is dropped. A line
                        // of just commas, such as ",,", holds three empty values and is kept.
                        if (row.Count > 1 || row[0].Length > 0)
                        {
                            rows.Add(row);
                        }

                        row = new List<string>();
                    }
                }
            }

            return rows;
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
            // Returns null when the user has chosen no question or the id matches no row.
            return db.SecretQuestions.FirstOrDefault(q => q.Id == user.SecretQuestionId);
        }

        private static IQueryable<Sitemap> SitemapsOf(AcsContext db, long userId)
        {
            UserService.FindUser(db, userId);
            // Keeps the entries linked to any role the user holds. Because the query filters
            // Sitemaps, an entry reached through two roles appears once. The query is returned
            // unexecuted so callers can add ordering or a name test before it runs.
            return db.Sitemaps.Where(s => db.SitemapRoles.Any(r => r.SitemapId == s.Id && db.UserRoles.Any(u => u.UserId == userId && u.RoleId == r.RoleId)));
        }

        private static Shop FindShop(AcsContext db, long shopId)
        {
            return Found(db.Shops.FirstOrDefault(s => s.Id == shopId));
        }

        /// <summary>
        /// The single fault for a missing shop, shared by the lookups by id, name and URL.
        /// </summary>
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
            // Here LocaleNotFound means the shop has no link to that locale.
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
            // Only a default link changes the shop. For example, making locale 4 the default sets
            // the shop's LocaleId to 4 and clears IsDefault on the shop's links to other locales.
            if (isDefault)
            {
                shop.LocaleId = link.LocaleId;
                // The other links are loaded and changed in the context, and the caller's
                // SaveChanges writes them together with the link and the shop.
                foreach (ShopLocale other in db.ShopLocales.Where(l => l.ShopId == shop.Id && l.LocaleId != link.LocaleId && l.IsDefault))
                {
                    other.IsDefault = false;
                }
            }
        }

        /// <summary>Sets the columns of a shop; its name is unique and its currency and locale must exist.</summary>
        private static void Fill(AcsContext db, Shop shop, string name, string url, bool active, long? currencyId, long? localeId)
        {
            // The name is checked across all shops, active or not. The shop's own Id is excluded,
            // so an update can keep its current name.
            if (db.Shops.Any(s => s.Name == name && s.Id != shop.Id))
            {
                throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.DuplicateShopName);
            }

            // A null currency or locale skips its check and is stored as null, which clears any
            // earlier value.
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
