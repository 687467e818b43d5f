/*
 * Serves a shop's department tree with per-locale names, image addresses and page addresses. Every
 * read goes through GetDepartmentTranslation. It checks the locale, left-joins each of the shop's
 * departments to its translation in that locale, then adds an image URL and a page URL to each
 * row. The search, child and parent methods filter or walk that list in memory.
 * CreateDepartmentWithId takes the department id from the caller and writes the image, the
 * department and its translations in one transaction.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Microsoft.EntityFrameworkCore.Storage;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Departments;

    /// <summary>The departments of each shop: a tree with a name and description per locale, an image and an active flag.</summary>
    public class DepartmentService : IDepartmentService
    {
        public CreateDepartmentWithIdResponse CreateDepartmentWithId(CreateDepartmentWithIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateDepartmentWithIdRequest>(request, "CreateDepartmentWithIdRequest");
            // This is checked before the store is opened: a single null or blank name rejects the
            // whole request.
            if (request.Translations.Any(t => t == null || string.IsNullOrWhiteSpace(t.Name)))
            {
                throw FaultsAssembler.MakeValidationFaultException("CreateDepartmentWithIdRequest", "Each translation needs a name.");
            }

            using (AcsContext db = new AcsContext())
            {
                // The id comes from the request, not from the store. It is also used below as
                // DepartmentId for every translation.
                if (db.Departments.Any(d => d.Id == request.Id))
                {
                    throw FaultsAssembler.MakeValidationFaultException("CreateDepartmentWithIdRequest", "Department id already in use.");
                }

                if (!db.Shops.Any(s => s.Id == request.ShopId))
                {
                    throw FaultsAssembler.MakeValidationFaultException("CreateDepartmentWithIdRequest", "Shop not found.");
                }

                // A parent must belong to the same shop. A department of another shop with that id
                // is treated as not found.
                if (request.ParentId.HasValue && !db.Departments.Any(d => d.Id == request.ParentId.Value && d.ShopId == request.ShopId))
                {
                    throw FaultsAssembler.MakeValidationFaultException("CreateDepartmentWithIdRequest", "Parent department not found in the shop.");
                }

                // The transaction spans two SaveChanges calls. If the second one fails, disposal
                // without Commit rolls back the image row written by the first.
                using (IDbContextTransaction transaction = db.Database.BeginTransaction())
                {
                    Department department = new Department { Id = request.Id, ShopId = request.ShopId, ParentId = request.ParentId, Active = request.Active };
                    if (!string.IsNullOrEmpty(request.ImageUrl))
                    {
                        Image image = new Image { Url = request.ImageUrl, AlternateText = request.ImageAlternateText };
                        db.Images.Add(image);
                        // The image is saved early so the store assigns its Id, which the
                        // department then references.
                        db.SaveChanges();
                        department.ImageId = image.Id;
                    }

                    db.Departments.Add(department);
                    foreach (DepartmentTranslation translation in request.Translations)
                    {
                        // DepartmentId is request.Id, which is known before saving, so the
                        // translations do not need the department to be written first.
                        db.DepartmentTranslations.Add(new DepartmentTranslation { DepartmentId = request.Id, LocaleId = translation.LocaleId, Name = translation.Name, Description = translation.Description });
                    }

                    db.SaveChanges();
                    transaction.Commit();
                    return new CreateDepartmentWithIdResponse { Department = department };
                }
            }
        }

        public GetActiveDepartmentsBySearchResponse GetActiveDepartmentsBySearch(GetActiveDepartmentsBySearchRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetActiveDepartmentsBySearchRequest>(request, "GetActiveDepartmentsBySearchRequest");
            // The filter runs in memory over the whole list for the shop and locale. Departments
            // without a name in the locale are skipped, and case is ignored: "shoe" finds "Running
            // Shoes".
            List<GetDepartmentTranslationByShop> departments = GetDepartmentTranslation(request.ShopId, request.LocaleId)
                .Where(d => d.Active && d.Name != null && d.Name.IndexOf(request.SearchTerm, StringComparison.OrdinalIgnoreCase) >= 0)
                .ToList();
            return new GetActiveDepartmentsBySearchResponse { Departments = departments };
        }

        public GetByParentResponse GetByParent(GetByParentRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetByParentRequest>(request, "GetByParentRequest");
            // The parent's own shop is used, so the request needs no shop id. Only direct children
            // are kept, not deeper levels.
            Department parent = FindDepartment(request.ParentId, "GetByParentRequest");
            List<GetDepartmentTranslationByShop> children = GetDepartmentTranslation(parent.ShopId, request.LocaleId)
                .Where(d => d.ParentId == parent.Id)
                .ToList();
            return new GetByParentResponse { Departments = children };
        }

        public GetParentsResponse GetParents(GetParentsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetParentsRequest>(request, "GetParentsRequest");
            Department department = FindDepartment(request.DepartmentId, "GetParentsRequest");
            // Every department of the shop is keyed by id, so walking up the tree needs no further
            // queries.
            Dictionary<long, GetDepartmentTranslationByShop> byId = GetDepartmentTranslation(department.ShopId, request.LocaleId).ToDictionary(d => d.DepartmentId);
            List<GetDepartmentTranslationByShop> parents = new List<GetDepartmentTranslationByShop>();
            long? parentId = department.ParentId;
            while (parentId.HasValue)
            {
                GetDepartmentTranslationByShop parent = byId[parentId.Value];
                // Inserting at the front puts the root first. For root A, child B and B's child C,
                // asking for C gives [A, B]; the department itself is not included.
                parents.Insert(0, parent);
                parentId = parent.ParentId;
            }

            return new GetParentsResponse { Departments = parents };
        }

        public ReadDepartmentListResponse ReadDepartmentList(ReadDepartmentListRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadDepartmentListRequest>(request, "ReadDepartmentListRequest");
            return new ReadDepartmentListResponse { Departments = GetDepartmentTranslation(request.ShopId, request.LocaleId) };
        }

        /// <summary>The address of a department's page: /{key}/departments/{id}/{name in lower case, words joined by '-'}; the key is the locale code.</summary>
        private string CreatePageUrl(string name, long id, string key)
        {
            // Each run of characters other than a to z and digits becomes one '-', then dashes at
            // either end are trimmed. "Home & Garden" with id 12 and code "en" gives
            // /en/departments/12/home-garden. Letters such as 'é' are replaced too ("Café" gives
            // "caf"), and a null name gives an empty last segment.
            string slug = Regex.Replace((name ?? string.Empty).ToLowerInvariant(), "[^a-z0-9]+", "-").Trim('-');
            return "/" + key + "/departments/" + id + "/" + slug;
        }

        private string GetDepartmentImageUrl(long imageId)
        {
            // Each call opens its own context, so a list with n images costs n extra lookups. A
            // missing image fails the whole list read.
            using (AcsContext db = new AcsContext())
            {
                Image image = db.Images.Find(imageId);
                if (image == null)
                {
                    throw FaultsAssembler.MakeValidationFaultException("ImageId", "Image not found.");
                }

                return image.Url;
            }
        }

        /// <summary>The shop's departments, ordered by name, with their name and description in the locale (none where it has none there).</summary>
        private List<GetDepartmentTranslationByShop> GetDepartmentTranslation(long shopId, long localeId)
        {
            Locale locale;
            List<GetDepartmentTranslationByShop> departments;
            using (AcsContext db = new AcsContext())
            {
                // The locale is checked first, and its Code is kept for the page URLs built after
                // this context is closed.
                locale = db.Locales.Find(localeId);
                if (locale == null)
                {
                    throw FaultsAssembler.MakeValidationFaultException("LocaleId", "Locale not found.");
                }

                departments = (from d in db.Departments
                               where d.ShopId == shopId
                               join t in db.DepartmentTranslations.Where(t => t.LocaleId == localeId) on d.Id equals t.DepartmentId into translations
                               from t in translations.DefaultIfEmpty()
                               orderby t.Name, d.Id
                               select new GetDepartmentTranslationByShop
                               {
                                   DepartmentId = d.Id,
                                   ShopId = d.ShopId,
                                   ParentId = d.ParentId,
                                   Active = d.Active,
                                   Name = t.Name,
                                   Description = t.Description,
                                   ImageId = d.ImageId,
                               }).ToList();
            }

            // Image and page URLs are filled in after the query because neither is part of it. The
            // department's Name drives the URL slug.
            foreach (GetDepartmentTranslationByShop department in departments)
            {
                department.ImageUrl = department.ImageId.HasValue ? GetDepartmentImageUrl(department.ImageId.Value) : null;
                department.PageUrl = CreatePageUrl(department.Name, department.DepartmentId, locale.Code);
            }

            return departments;
        }

        private static Department FindDepartment(long id, string requestName)
        {
            // The department is returned after this context is disposed, so callers only read its
            // fields.
            using (AcsContext db = new AcsContext())
            {
                Department department = db.Departments.Find(id);
                if (department == null)
                {
                    throw FaultsAssembler.MakeValidationFaultException(requestName, "Department not found.");
                }

                return department;
            }
        }
    }
}
