/*
 * Serves requests about a shop's products: creating and changing them, their texts per locale,
 * links to departments, related products and groups, images, digital downloads and stock, and
 * paged listings and searches. Each public method validates its request and opens its own
 * AcsContext, which is disposed when the call returns. Methods that change data save once at the
 * end, except product creation, which saves twice. Lookups such as FindProduct and FindLocale
 * throw products faults before SaveChanges is reached. Every listing builds a product query and
 * hands it to Listing or Bought, which pass it to Page for names, ordering, paging and lowest
 * prices. ShopProducts, InDepartment and Matching are the filters those queries are built from.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Products;

    /// <summary>
    /// The products of a shop: their text per locale, departments, related products, groups, images, digital
    /// downloads and stock, and the listings and searches that show them a page at a time.
    /// </summary>
    public class ProductService : IProductService
    {
        /// <summary>
        /// Hands AddProduct a Product with no Id set. Unlike CreateProductWithId, this method never
        /// chooses or checks the id.
        /// </summary>
        public CreateProductResponse CreateProduct(CreateProductRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateProductRequest>(request, "CreateProductRequest");
            // Each call works in a context of its own. The entities put in the response come from
            // a context that is disposed once the method returns.
            using (AcsContext db = new AcsContext())
            {
                // AddProduct saves both the product and its first translation before the response
                // is built.
                return AddProduct(db, request, new Product());
            }
        }

        /// <summary>Creates the product under the id given.</summary>
        public CreateProductResponse CreateProductWithId(CreateProductWithIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateProductWithIdRequest>(request, "CreateProductWithIdRequest");
            using (AcsContext db = new AcsContext())
            {
                // The id is checked before AddProduct runs. A taken id therefore throws
                // DuplicateProductId and nothing is added.
                if (db.Products.Any(p => p.Id == request.ProductId))
                {
                    throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.DuplicateProductId);
                }

                // The id from the request is set on the product before AddProduct fills in the
                // other fields and saves it.
                return AddProduct(db, request, new Product { Id = request.ProductId });
            }
        }

        /// <summary>Changes the product and sets its name and description in the locale given.</summary>
        public UpdateProductResponse UpdateProduct(UpdateProductRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateProductRequest>(request, "UpdateProductRequest");
            using (AcsContext db = new AcsContext())
            {
                // The product and then the locale are looked up before any field is touched. A
                // missing one throws ProductNotFound or LocaleNotFound with nothing changed.
                Product product = FindProduct(db, request.ProductId);
                FindLocale(db, request.LocaleId);
                // Every product field except the id, ShopId and DateAdded is overwritten from the
                // request, whether or not its value differs.
                product.ModelNumber = request.ModelNumber;
                product.ManufacturerId = request.ManufacturerId;
                product.ProductTypeId = request.ProductTypeId;
                product.Active = request.Active;
                product.FeaturedHome = request.FeaturedHome;
                product.FeaturedDepartment = request.FeaturedDepartment;

                // The translation in this locale is changed in place where one exists and added
                // where none does. This call can therefore also give the product its text in a new
                // locale. Translations in other locales are left untouched.
                ProductTranslation translation = db.ProductTranslations.FirstOrDefault(t => t.ProductId == product.Id && t.LocaleId == request.LocaleId);
                if (translation == null)
                {
                    translation = new ProductTranslation { ProductId = product.Id, LocaleId = request.LocaleId };
                    db.ProductTranslations.Add(translation);
                }

                translation.Name = request.Name;
                translation.Description = request.Description;
                // A single save writes both the product changes and the translation.
                db.SaveChanges();
                return new UpdateProductResponse { Product = product, Translation = translation };
            }
        }

        /// <summary>Deletes the product with its texts, links, images and digital downloads.</summary>
        public DeleteProductResponse DeleteProduct(DeleteProductRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteProductRequest>(request, "DeleteProductRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = FindProduct(db, request.ProductId);
                long id = product.Id;
                // Every row that points at the product is removed first and the product itself
                // last, all in one save.
                db.ProductTranslations.RemoveRange(db.ProductTranslations.Where(t => t.ProductId == id));
                db.ProductDepartments.RemoveRange(db.ProductDepartments.Where(d => d.ProductId == id));
                // Relations are removed in both directions. The product also disappears from the
                // related lists of the products it was shown beside.
                db.ProductRelations.RemoveRange(db.ProductRelations.Where(r => r.ProductId == id || r.RelatedProductId == id));
                db.ProductGroupMembers.RemoveRange(db.ProductGroupMembers.Where(m => m.ProductId == id));
                db.ProductImages.RemoveRange(db.ProductImages.Where(i => i.ProductId == id));
                db.ProductDigitalDownloads.RemoveRange(db.ProductDigitalDownloads.Where(d => d.ProductId == id));
                // The product's attribute values, which GetProductsComparison reads, are removed
                // along with it.
                db.ProductTypingValues.RemoveRange(db.ProductTypingValues.Where(v => v.ProductId == id));
                db.Products.Remove(product);
                db.SaveChanges();
                return new DeleteProductResponse();
            }
        }

        /// <summary>Drops the product's name and description in one locale.</summary>
        public RemoveProductTranslationResponse RemoveTranslation(RemoveProductTranslationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveProductTranslationRequest>(request, "RemoveProductTranslationRequest");
            using (AcsContext db = new AcsContext())
            {
                // The product is looked up only so that a missing one throws ProductNotFound. An
                // existing product with no text in the locale throws TranslationNotFound instead.
                FindProduct(db, request.ProductId);
                ProductTranslation translation = db.ProductTranslations.FirstOrDefault(t => t.ProductId == request.ProductId && t.LocaleId == request.LocaleId);
                if (translation == null)
                {
                    throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.TranslationNotFound);
                }

                // Nothing keeps the product's last translation from being removed. Page then lists
                // the product with a null Name in that locale.
                db.ProductTranslations.Remove(translation);
                db.SaveChanges();
                return new RemoveProductTranslationResponse();
            }
        }

        /// <summary>Adds the product to the departments given; answers all its departments.</summary>
        public AssociateProductwithDepartmentsResponse AssociateProductWithDepartments(AssociateProductwithDepartmentsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AssociateProductwithDepartmentsRequest>(request, "AssociateProductwithDepartmentsRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = FindProduct(db, request.ProductId);
                // Distinct keeps a repeated id from adding the same link twice. The Any check
                // below looks at the database, not at links added earlier in this loop.
                foreach (long departmentId in request.DepartmentIds.Distinct())
                {
                    // A missing department throws in the middle of the loop. Links added for
                    // earlier ids are never saved, because the one save comes after the loop.
                    if (!db.Departments.Any(d => d.Id == departmentId))
                    {
                        throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.DepartmentNotFound);
                    }

                    // Links that already exist are left alone, so calling again with the same ids
                    // changes nothing.
                    if (!db.ProductDepartments.Any(pd => pd.ProductId == product.Id && pd.DepartmentId == departmentId))
                    {
                        db.ProductDepartments.Add(new ProductDepartment { ProductId = product.Id, DepartmentId = departmentId });
                    }
                }

                db.SaveChanges();
                // The answer lists every department the product is in after the save, not only the
                // ones given.
                return new AssociateProductwithDepartmentsResponse { Departments = DepartmentsOf(db, product.Id) };
            }
        }

        /// <summary>Takes the product out of the departments given; answers the departments it stays in.</summary>
        public DisassociateProductWithDepartmentsResponse DisassociateProductWithDepartments(DisassociateProductWithDepartmentsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DisassociateProductWithDepartmentsRequest>(request, "DisassociateProductWithDepartmentsRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = FindProduct(db, request.ProductId);
                // Ids of departments the product is not in, or that name no department at all, are
                // skipped without a fault.
                db.ProductDepartments.RemoveRange(db.ProductDepartments.Where(pd => pd.ProductId == product.Id && request.DepartmentIds.Contains(pd.DepartmentId)));
                db.SaveChanges();
                return new DisassociateProductWithDepartmentsResponse { Departments = DepartmentsOf(db, product.Id) };
            }
        }

        /// <summary>Sets the products shown beside the product to those given.</summary>
        public SetRelatedProductsResponse SetRelatedProducts(SetRelatedProductsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SetRelatedProductsRequest>(request, "SetRelatedProductsRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = FindProduct(db, request.ProductId);
                // Distinct makes a repeated id add one relation only. An empty list removes all of
                // the product's relations.
                List<long> relatedIds = request.RelatedProductIds.Distinct().ToList();
                foreach (long relatedId in relatedIds)
                {
                    // Every related id is checked before anything changes. One missing product
                    // throws ProductNotFound and leaves the relations as they were.
                    FindProduct(db, relatedId);
                }

                // The existing relations are loaded once. Those missing from the new list are
                // removed, and only ids not already related are added, so kept relations keep
                // their rows. Example: existing 5 and 7 with a request of 7 and 9 removes 5, keeps
                // 7 and adds 9.
                List<ProductRelation> existing = db.ProductRelations.Where(r => r.ProductId == product.Id).ToList();
                db.ProductRelations.RemoveRange(existing.Where(r => !relatedIds.Contains(r.RelatedProductId)));
                foreach (long relatedId in relatedIds.Where(id => !existing.Any(r => r.RelatedProductId == id)))
                {
                    db.ProductRelations.Add(new ProductRelation { ProductId = product.Id, RelatedProductId = relatedId });
                }

                db.SaveChanges();
                // The answer is read after the save, so it shows the relations as they now stand,
                // in id order.
                return new SetRelatedProductsResponse { RelatedProducts = RelatedProductsOf(db, product.Id) };
            }
        }

        /// <summary>Stops showing one product beside another; nothing happens where it is not shown there.</summary>
        public RemoveProductRelationResponse RemoveProductRelation(RemoveProductRelationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveProductRelationRequest>(request, "RemoveProductRelationRequest");
            using (AcsContext db = new AcsContext())
            {
                FindProduct(db, request.ProductId);
                // No fault where the relation is missing. Only the relation from the product to
                // the other is removed; any relation in the opposite direction stays.
                db.ProductRelations.RemoveRange(db.ProductRelations.Where(r => r.ProductId == request.ProductId && r.RelatedProductId == request.RelatedProductId));
                db.SaveChanges();
                return new RemoveProductRelationResponse();
            }
        }

        /// <summary>
        /// Puts the products given into the group of the request's product (a new group where it is in none);
        /// a product leaves any group it was in before.
        /// </summary>
        public SetProductGroupResponse AddProductsToGroup(SetProductGroupRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SetProductGroupRequest>(request, "SetProductGroupRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = FindProduct(db, request.ProductId);
                // The request's own product is dropped from the list and repeated ids are removed.
                // This way no product is handled twice below.
                List<long> productIds = request.ProductIds.Where(id => id != product.Id).Distinct().ToList();
                foreach (long productId in productIds)
                {
                    // Every product given is checked before any group row changes. One missing id
                    // throws ProductNotFound with nothing changed.
                    FindProduct(db, productId);
                }

                // The product's group is read from its first member row. Where it has none, a new
                // group is started with it as the first member.
                ProductGroupMember member = db.ProductGroupMembers.FirstOrDefault(m => m.ProductId == product.Id);
                if (member == null)
                {
                    // The new group id is one more than the highest in use, or 1 where no group
                    // exists: with groups 3 and 8 present it is 9. The nullable cast lets Max give
                    // null on an empty table instead of failing.
                    long groupId = (db.ProductGroupMembers.Max(m => (long?)m.GroupId) ?? 0) + 1;
                    member = new ProductGroupMember { GroupId = groupId, ProductId = product.Id };
                    db.ProductGroupMembers.Add(member);
                }

                foreach (long productId in productIds)
                {
                    // A product already in another group is moved by changing its GroupId, so it
                    // leaves that group. The group it leaves may be left with fewer members, even
                    // one or none.
                    ProductGroupMember other = db.ProductGroupMembers.FirstOrDefault(m => m.ProductId == productId);
                    if (other == null)
                    {
                        db.ProductGroupMembers.Add(new ProductGroupMember { GroupId = member.GroupId, ProductId = productId });
                    }
                    else
                    {
                        other.GroupId = member.GroupId;
                    }
                }

                db.SaveChanges();
                // Read after the save, the answer lists every member of the group in id order,
                // including the request's product and any members it already had.
                return new SetProductGroupResponse
                {
                    GroupId = member.GroupId,
                    ProductIds = db.ProductGroupMembers.Where(m => m.GroupId == member.GroupId).Select(m => m.ProductId).OrderBy(id => id).ToList()
                };
            }
        }

        /// <summary>Takes the product out of its group; nothing happens where it is in none.</summary>
        public RemoveProductFromGroupResponse RemoveProductFromGroup(RemoveProductFromGroupRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveProductFromGroupRequest>(request, "RemoveProductFromGroupRequest");
            using (AcsContext db = new AcsContext())
            {
                FindProduct(db, request.ProductId);
                // Every member row of the product is removed. The other members of its group stay
                // together.
                db.ProductGroupMembers.RemoveRange(db.ProductGroupMembers.Where(m => m.ProductId == request.ProductId));
                db.SaveChanges();
                return new RemoveProductFromGroupResponse();
            }
        }

        /// <summary>The product with its name and description in each locale.</summary>
        public GetProductResponse GetProduct(GetProductRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetProductRequest>(request, "GetProductRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = FindProduct(db, request.ProductId);
                return new GetProductResponse { Product = product, Translations = TranslationsOf(db, product.Id) };
            }
        }

        /// <summary>As GetProduct, but an inactive product counts as not there.</summary>
        public GetProductResponse GetActiveProduct(GetProductRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetProductRequest>(request, "GetProductRequest");
            using (AcsContext db = new AcsContext())
            {
                // An inactive product throws the same ProductNotFound as a missing one, so the two
                // cases look alike to the caller.
                Product product = FindProduct(db, request.ProductId);
                if (!product.Active)
                {
                    throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.ProductNotFound);
                }

                return new GetProductResponse { Product = product, Translations = TranslationsOf(db, product.Id) };
            }
        }

        /// <summary>The product with its texts, departments, images, related products and digital downloads.</summary>
        public GetProductWithDetailsResponse GetProductWithDetails(GetProductWithDetailsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetProductWithDetailsRequest>(request, "GetProductWithDetailsRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = FindProduct(db, request.ProductId);
                // Each part of the answer is a separate query through the helpers below, and each
                // keeps that helper's order.
                return new GetProductWithDetailsResponse
                {
                    Product = product,
                    Translations = TranslationsOf(db, product.Id),
                    Departments = DepartmentsOf(db, product.Id),
                    Images = ImagesOf(db, product.Id),
                    RelatedProducts = RelatedProductsOf(db, product.Id),
                    DigitalDownloads = DigitalDownloadsOf(db, product.Id)
                };
            }
        }

        /// <summary>All the products of the shop.</summary>
        public ProductsResponse GetProducts(GetProductsRequest request)
        {
            // Listing validates the request, opens the context and pages the results. The lambda
            // runs inside that context and only has to give the filter.
            return Listing<ProductsResponse>(request, db => ShopProducts(db, request));
        }

        /// <summary>The products of the department and of the departments below it.</summary>
        public ProductsResponse GetProductsByDepartmentAll(GetProductsByDepartmentAllRequest request)
        {
            // With withBelow true, products in any department beneath the given one, at any depth,
            // are included too. Neither activity nor customer groups are checked.
            return Listing<ProductsResponse>(request, db => InDepartment(db, ShopProducts(db, request), request.DepartmentId, true));
        }

        /// <summary>
        /// The active products of the department that the customer's groups may see: a product or department linked to
        /// customer groups is for their members only. A department the customer may not see counts as not there.
        /// </summary>
        public ProductsResponse GetProductsByDepartment(GetProductsByDepartmentRequest request)
        {
            return Listing<ProductsResponse>(request, db =>
            {
                // InDepartment checks the department right away, so an unknown id throws
                // DepartmentNotFound before the customer's groups are read.
                IQueryable<Product> products = InDepartment(db, ShopProducts(db, request), request.DepartmentId, false);
                // The customer's group ids are read into a list. A customer in no group gives an
                // empty list and so sees only what is linked to no group.
                List<long> groupIds = db.CustomerGroupMembers.Where(m => m.CustomerId == request.CustomerId).Select(m => m.CustomerGroupId).ToList();
                IQueryable<CustomerGroupDepartment> departmentLinks = db.CustomerGroupDepartments.Where(l => l.DepartmentId == request.DepartmentId);
                // A department with group links is refused unless the customer is in one of those
                // groups; a department with no links is open to all. Example: a department linked
                // to groups 2 and 4 throws DepartmentNotFound for a customer in group 3 alone.
                if (departmentLinks.Any() && !departmentLinks.Any(l => groupIds.Contains(l.CustomerGroupId)))
                {
                    throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.DepartmentNotFound);
                }

                // The same rule applies per product: a product with no group links is shown to
                // everyone, and a linked one only where a link names one of the customer's groups.
                // Inactive products are dropped first.
                return products.Where(p => p.Active
                    && (!db.CustomerGroupProducts.Any(l => l.ProductId == p.Id) || db.CustomerGroupProducts.Any(l => l.ProductId == p.Id && groupIds.Contains(l.CustomerGroupId))));
            });
        }

        /// <summary>Every product of the department, active or not, for all customers or not.</summary>
        public ProductsResponse GetProductsByDepartmentAdmin(GetProductsByDepartmentRequest request)
        {
            // Uses the same department filter as GetProductsByDepartment, without the active or
            // customer group checks. Only products linked directly to the department are listed,
            // not those in departments below it.
            return Listing<ProductsResponse>(request, db => InDepartment(db, ShopProducts(db, request), request.DepartmentId, false));
        }

        public ProductsResponse GetProductsByManufacturer(GetProductsByManufacturerRequest request)
        {
            // No order is passed, so Page sorts these by name in the request's locale.
            return Listing<ProductsResponse>(request, db => ShopProducts(db, request).Where(p => p.ManufacturerId == request.ManufacturerId));
        }

        /// <summary>The manufacturer's products by model number.</summary>
        public ProductsResponse GetProductsModelNo(GetProductsByManufacturerRequest request)
        {
            // The order function replaces the name order. Page still adds a ThenBy on product id,
            // so equal model numbers come in id order.
            return Listing<ProductsResponse>(request, db => ShopProducts(db, request).Where(p => p.ManufacturerId == request.ManufacturerId), items => items.OrderBy(i => i.Product.ModelNumber));
        }

        /// <summary>The products of the department that are featured there.</summary>
        public ProductsResponse GetProductsDepartmentFeatured(GetProductsDepartmentFeaturedRequest request)
        {
            // FeaturedDepartment is a single flag per product. A product linked to several
            // departments is therefore featured in each of them.
            return Listing<ProductsResponse>(request, db => InDepartment(db, ShopProducts(db, request), request.DepartmentId, false).Where(p => p.FeaturedDepartment));
        }

        /// <summary>The products featured on the shop's home page.</summary>
        public ProductsResponse GetProductsHomeFeatured(GetProductsHomeFeaturedRequest request)
        {
            // Only the FeaturedHome flag decides here; Active is not part of the filter.
            return Listing<ProductsResponse>(request, db => ShopProducts(db, request).Where(p => p.FeaturedHome));
        }

        /// <summary>The products added within the request's number of days.</summary>
        public ProductsResponse GetProductsNew(GetProductsNewRequest request)
        {
            return Listing<ProductsResponse>(request, db =>
            {
                // Days counts back from the current UTC time, the same clock AddProduct uses for
                // DateAdded. Days 7 at noon takes products added since noon seven days before.
                DateTime since = DateTime.UtcNow.AddDays(-request.Days);
                return ShopProducts(db, request).Where(p => p.DateAdded >= since);
            });
        }

        /// <summary>The products bought on the shop's orders placed in the date range, most bought first.</summary>
        public ProductsResponse GetProductsPurchasedInDateRange(GetProductsPurchasedInDateRangeRequest request)
        {
            // Only lines on the shop's orders created from StartDate to EndDate, both ends
            // included, count. Bought ranks their products by the total quantity on those lines.
            return Bought(request, db => db.LineItems.Where(l => db.Orders.Any(o => o.Id == l.OrderId && o.ShopId == request.ShopId && o.CreatedDate >= request.StartDate && o.CreatedDate <= request.EndDate)));
        }

        /// <summary>The products shown beside the product.</summary>
        public ProductsResponse GetRelatedProducts(GetRelatedProductsRequest request)
        {
            return Listing<ProductsResponse>(request, db =>
            {
                // FindProduct runs when Listing calls the lambda, so a missing product throws
                // ProductNotFound. The related products are not limited to a shop or to active
                // ones.
                long id = FindProduct(db, request.ProductId).Id;
                return db.Products.Where(p => db.ProductRelations.Any(r => r.ProductId == id && r.RelatedProductId == p.Id));
            });
        }

        /// <summary>The other products of the product's group; none where it is in no group.</summary>
        public ProductsResponse GetProductsGroupByProductId(GetProductsGroupByProductIdRequest request)
        {
            return Listing<ProductsResponse>(request, db =>
            {
                long id = FindProduct(db, request.ProductId).Id;
                // groupIds stays a query and is folded into the product query, so nothing is read
                // at this step. The product itself is left out of the answer.
                IQueryable<long> groupIds = db.ProductGroupMembers.Where(m => m.ProductId == id).Select(m => m.GroupId);
                return db.Products.Where(p => p.Id != id && db.ProductGroupMembers.Any(m => m.ProductId == p.Id && groupIds.Contains(m.GroupId)));
            });
        }

        /// <summary>The other products on the orders that bought the product, most bought there first.</summary>
        public ProductsResponse GetProductsAlsoBought(GetProductsAlsoBoughtRequest request)
        {
            return Bought(request, db =>
            {
                long id = FindProduct(db, request.ProductId).Id;
                // Lines refer to variations, not products. The product's variations are found
                // first, and an order counts where it has a line for any of them.
                IQueryable<long> variationIds = db.ProductVariations.Where(v => v.ProductId == id).Select(v => v.Id);
                // Lines with no order are skipped, so they do not tie other products to this one.
                IQueryable<long?> orderIds = db.LineItems.Where(l => l.OrderId != null && variationIds.Contains(l.ProductVariationId)).Select(l => l.OrderId);
                // Lines for the product's own variations are left out so it does not rank itself.
                // Bought then sums the other lines' quantities per product.
                return db.LineItems.Where(l => orderIds.Contains(l.OrderId) && !variationIds.Contains(l.ProductVariationId));
            });
        }

        /// <summary>The products bought on the shop's orders, most bought first.</summary>
        public ProductsResponse GetProductsTopSelling(GetProductsTopSellingRequest request)
        {
            // Every order of the shop counts, whatever its date.
            return Bought(request, db => db.LineItems.Where(l => db.Orders.Any(o => o.Id == l.OrderId && o.ShopId == request.ShopId)));
        }

        /// <summary>
        /// The products with a discount price now, or that a running promotion of the shop applies to (through the
        /// product, one of its variations, its manufacturer or one of its departments).
        /// </summary>
        public ProductsResponse GetProductsOnSale(GetProductsOnSaleRequest request)
        {
            return Listing<ProductsResponse>(request, db =>
            {
                // Both the start and end dates of promotions and discount prices are inclusive
                // bounds on this local time.
                DateTime now = DateTime.Now;
                // These are the targets of the shop's active promotions that are running now.
                // TargetType says whether TargetId names a product, a variation, a manufacturer or
                // a department.
                IQueryable<PromotionTarget> targets = db.PromotionTargets.Where(t => db.Promotions.Any(
                    pr => pr.Id == t.PromotionId && pr.ShopId == request.ShopId && pr.Active && pr.StartDate <= now && now <= pr.EndDate));
                // A product is on sale where any of its variations has a discount price running
                // now, or any running target reaches it. A department target counts only for
                // products linked directly to that department. Example: a promotion targeting
                // department 6 puts every product linked to department 6 on sale.
                return ShopProducts(db, request).Where(p =>
                    db.DiscountPrices.Any(d => d.StartDate <= now && now <= d.EndDate && db.ProductVariations.Any(v => v.Id == d.ProductVariationId && v.ProductId == p.Id))
                    || targets.Any(t => (t.TargetType == PromotionTargetType.Product && t.TargetId == p.Id)
                        || (t.TargetType == PromotionTargetType.Manufacturer && t.TargetId == p.ManufacturerId)
                        || (t.TargetType == PromotionTargetType.ProductVariation && db.ProductVariations.Any(v => v.Id == t.TargetId && v.ProductId == p.Id))
                        || (t.TargetType == PromotionTargetType.Department && db.ProductDepartments.Any(d => d.DepartmentId == t.TargetId && d.ProductId == p.Id))));
            });
        }

        /// <summary>The products of the shop whose model number, or name or description in the locale, holds the term.</summary>
        public ProductsResponse SearchProducts(SearchProductsRequest request)
        {
            // Matching finds the term, in any case, in the model number or in the locale's name or
            // description.
            return Listing<ProductsResponse>(request, db => Matching(db, request));
        }

        /// <summary>As SearchProducts, of the active products only.</summary>
        public ProductsResponse SearchActiveProducts(SearchActiveProductsRequest request)
        {
            return Listing<ProductsResponse>(request, db => Matching(db, request).Where(p => p.Active));
        }

        /// <summary>As SearchProducts, in the department only.</summary>
        public ProductsResponse SearchProductsByDepartment(SearchProductsByDepartmentRequest request)
        {
            // Only products linked directly to the department are searched, not those in
            // departments below it. An unknown department throws DepartmentNotFound.
            return Listing<ProductsResponse>(request, db => InDepartment(db, Matching(db, request), request.DepartmentId, false));
        }

        /// <summary>As SearchProducts, of the manufacturer only.</summary>
        public ProductsResponse SearchProductsByManufacturer(SearchProductsByManufacturerRequest request)
        {
            // The manufacturer test is added to the search query, so both must hold for a product
            // to be listed.
            return Listing<ProductsResponse>(request, db => Matching(db, request).Where(p => p.ManufacturerId == request.ManufacturerId));
        }

        /// <summary>As SearchProducts, of the manufacturer in the department only.</summary>
        public ProductsResponse SearchProductsByDepartmentAndManufacturer(SearchProductsByDepartmentAndManufacturerRequest request)
        {
            // The manufacturer filter is applied before the department filter. Both are plain
            // Where tests, so the result is the same either way.
            return Listing<ProductsResponse>(request, db => InDepartment(db, Matching(db, request).Where(p => p.ManufacturerId == request.ManufacturerId), request.DepartmentId, false));
        }

        /// <summary>As SearchActiveProducts.</summary>
        public GetActiveProductsBySearchResponse GetActiveProductsBySearch(GetActiveProductsBySearchRequest request)
        {
            // Runs the same query as SearchActiveProducts, but Page fills it in as a
            // GetActiveProductsBySearchResponse.
            return Listing<GetActiveProductsBySearchResponse>(request, db => Matching(db, request).Where(p => p.Active));
        }

        /// <summary>The first products of the shop (PageSize of them) whose name in the locale begins with the term.</summary>
        public GetPredictiveSearchResultsResponse GetPredictiveSearchResults(GetPredictiveSearchResultsRequest request)
        {
            return Listing<GetPredictiveSearchResultsResponse>(request, db =>
            {
                // Both sides are lower-cased, so the prefix test ignores case: the term "Lam"
                // finds a name starting "Lamp". Only the name in the request's locale is tested,
                // never the description.
                string term = request.Term.ToLower();
                return ShopProducts(db, request).Where(p => db.ProductTranslations.Any(t => t.ProductId == p.Id && t.LocaleId == request.LocaleId && t.Name.ToLower().StartsWith(term)));
            });
        }

        /// <summary>The products of the shop whose product type has the name.</summary>
        public GetProductsByTypeNameResponse GetProductsByTypeName(GetProductsByTypeNameRequest request)
        {
            // Unlike the searches, the type name is compared as given, with no lower-casing.
            return Listing<GetProductsByTypeNameResponse>(request, db => ShopProducts(db, request).Where(p => db.ProductTypes.Any(t => t.Id == p.ProductTypeId && t.Name == request.TypeName)));
        }

        /// <summary>The active ones of the products given.</summary>
        public ProductsResponse GetActiveProductsByIds(GetActiveProductsByIdsRequest request)
        {
            // Ids with no product, or with an inactive one, are dropped without a fault. Products
            // of any shop are allowed, and the order is by name, not the order of the ids.
            return Listing<ProductsResponse>(request, db => db.Products.Where(p => p.Active && request.ProductIds.Contains(p.Id)));
        }

        /// <summary>The products given side by side: the attributes of their product types and their values for them.</summary>
        public GetProductsComparisonResponse GetProductsComparison(GetProductsComparisonRequest request)
        {
            // Page is called directly here, not through Listing, because the same context is
            // needed afterwards for attributes and values.
            ValidationErrorsExtensions.ValidateRequest<GetProductsComparisonRequest>(request, "GetProductsComparisonRequest");
            using (AcsContext db = new AcsContext())
            {
                // products stays a query. Page pages it, and it is used again, unpaged, to choose
                // the attributes.
                IQueryable<Product> products = db.Products.Where(p => request.ProductIds.Contains(p.Id));
                GetProductsComparisonResponse response = Page<GetProductsComparisonResponse>(db, products, request);
                // The attributes are those of every product type among all the products asked for,
                // not just the page. They are grouped by type and kept in each type's sort order.
                response.Attributes = db.ProductTypeAttributes.Where(a => products.Any(p => p.ProductTypeId == a.ProductTypeId)).OrderBy(a => a.ProductTypeId).ThenBy(a => a.SortOrder).ToList();
                // The values cover every product id given, paged or not, in product then attribute
                // order. They pair with Attributes through ProductTypeAttributeId.
                response.Values = db.ProductTypingValues.Where(v => request.ProductIds.Contains(v.ProductId)).OrderBy(v => v.ProductId).ThenBy(v => v.ProductTypeAttributeId).ToList();
                return response;
            }
        }

        public GetDigitalDownloadsByProductResponse GetDigitalDownloadsByProduct(GetDigitalDownloadsByProductRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetDigitalDownloadsByProductRequest>(request, "GetDigitalDownloadsByProductRequest");
            using (AcsContext db = new AcsContext())
            {
                // The product is looked up only so that a missing one throws ProductNotFound. A
                // product with no downloads answers an empty list.
                FindProduct(db, request.ProductId);
                return new GetDigitalDownloadsByProductResponse { DigitalDownloads = DigitalDownloadsOf(db, request.ProductId) };
            }
        }

        /// <summary>Sets the stock on hand of each variation given.</summary>
        public UpdateInventoriesResponse UpdateInventories(UpdateInventoriesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateInventoriesRequest>(request, "UpdateInventoriesRequest");
            using (AcsContext db = new AcsContext())
            {
                // One entry per inventory row. A variation given twice updates the same row twice,
                // the later quantity wins, and it is listed only once.
                List<Inventory> inventories = new List<Inventory>();
                foreach (Inventory given in request.Inventories)
                {
                    // A missing variation throws in the middle of the loop. Nothing is saved,
                    // because the one save comes after the loop.
                    Inventory inventory = SetInventory(db, given.ProductVariationId, given.QuantityOnHand);
                    if (!inventories.Contains(inventory))
                    {
                        inventories.Add(inventory);
                    }
                }

                db.SaveChanges();
                return new UpdateInventoriesResponse { Inventories = inventories };
            }
        }

        /// <summary>Sets the stock on hand of one variation.</summary>
        public UpdateInventoryResponse UpdateInventory(UpdateInventoryRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateInventoryRequest>(request, "UpdateInventoryRequest");
            using (AcsContext db = new AcsContext())
            {
                // SetInventory adds a row where the variation has none, so this call can also
                // create stock.
                Inventory inventory = SetInventory(db, request.ProductVariationId, request.QuantityOnHand);
                db.SaveChanges();
                return new UpdateInventoryResponse { Inventory = inventory };
            }
        }

        /// <summary>The stock on hand of the product's variations that have one.</summary>
        public GetInventoriesResponse GetInventories(GetInventoriesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetInventoriesRequest>(request, "GetInventoriesRequest");
            using (AcsContext db = new AcsContext())
            {
                FindProduct(db, request.ProductId);
                // Variations with no inventory row are left out rather than given as zero. The
                // rows come in variation id order.
                List<Inventory> inventories = db.Inventories
                    .Where(i => db.ProductVariations.Any(v => v.Id == i.ProductVariationId && v.ProductId == request.ProductId))
                    .OrderBy(i => i.ProductVariationId)
                    .ToList();
                return new GetInventoriesResponse { Inventories = inventories };
            }
        }

        public RemoveInventoryResponse RemoveInventory(RemoveInventoryRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveInventoryRequest>(request, "RemoveInventoryRequest");
            using (AcsContext db = new AcsContext())
            {
                // The row is found by variation id, not by an inventory id of its own.
                Inventory inventory = db.Inventories.FirstOrDefault(i => i.ProductVariationId == request.ProductVariationId);
                if (inventory == null)
                {
                    throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.InventoryNotFound);
                }

                db.Inventories.Remove(inventory);
                db.SaveChanges();
                return new RemoveInventoryResponse();
            }
        }

        /// <summary>Replaces the product's images by those given; the first one marked main is the main image.</summary>
        public SetProductImagesResponse SetProductImages(SetProductImagesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SetProductImagesRequest>(request, "SetProductImagesRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = FindProduct(db, request.ProductId);
                // All of the product's images are removed before the new ones are added, and
                // everything is written in one save. An empty list leaves the product with no
                // images. The given images' ids are not copied, so each one becomes a new row.
                db.ProductImages.RemoveRange(db.ProductImages.Where(i => i.ProductId == product.Id));
                // mainSet keeps at most one main image. With A, B and C given and B and C marked
                // main, only B is saved as main. With none marked, no image is main.
                bool mainSet = false;
                foreach (ProductImage given in request.Images)
                {
                    db.ProductImages.Add(new ProductImage
                    {
                        ProductId = product.Id,
                        Url = given.Url,
                        AltText = given.AltText,
                        SortOrder = given.SortOrder,
                        IsMain = given.IsMain && !mainSet
                    });
                    mainSet = mainSet || given.IsMain;
                }

                db.SaveChanges();
                return new SetProductImagesResponse { Images = ImagesOf(db, product.Id) };
            }
        }

        /// <summary>Adds an image to the product (ImageId 0) or changes one; an image made main takes over from the last.</summary>
        public SetProductImageResponse SetProductImage(SetProductImageRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SetProductImageRequest>(request, "SetProductImageRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = FindProduct(db, request.ProductId);
                ProductImage image;
                // ImageId 0 adds a new image. Any other id must name an image of this same
                // product, otherwise ImageNotFound is thrown.
                if (request.ImageId == 0)
                {
                    image = new ProductImage { ProductId = product.Id };
                    db.ProductImages.Add(image);
                }
                else
                {
                    image = db.ProductImages.FirstOrDefault(i => i.Id == request.ImageId && i.ProductId == product.Id);
                    if (image == null)
                    {
                        throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.ImageNotFound);
                    }
                }

                // Making an image main first clears the flag on the product's saved main images.
                // An existing image that is already main is cleared here and set again below.
                if (request.IsMain)
                {
                    foreach (ProductImage other in db.ProductImages.Where(i => i.ProductId == product.Id && i.IsMain))
                    {
                        other.IsMain = false;
                    }
                }

                // Every field is overwritten from the request, whether the image is new or
                // existing.
                image.Url = request.Url;
                image.AltText = request.AltText;
                image.SortOrder = request.SortOrder;
                image.IsMain = request.IsMain;
                db.SaveChanges();
                return new SetProductImageResponse { Image = image };
            }
        }

        public RemoveProductImageResponse RemoveProductImage(RemoveProductImageRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveProductImageRequest>(request, "RemoveProductImageRequest");
            using (AcsContext db = new AcsContext())
            {
                // The image is found by its id alone; the request names no product to check it
                // against.
                ProductImage image = db.ProductImages.FirstOrDefault(i => i.Id == request.ImageId);
                if (image == null)
                {
                    throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.ImageNotFound);
                }

                db.ProductImages.Remove(image);
                db.SaveChanges();
                return new RemoveProductImageResponse();
            }
        }

        public CreateProductDigitalDownloadResponse CreateProductDigitalDownload(CreateProductDigitalDownloadRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateProductDigitalDownloadRequest>(request, "CreateProductDigitalDownloadRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = FindProduct(db, request.ProductId);
                ProductDigitalDownload download = new ProductDigitalDownload
                {
                    ProductId = product.Id,
                    Name = request.Name,
                    Url = request.Url,
                    MaxDownloads = request.MaxDownloads
                };
                // The download is added and saved with the product's id, and the answer returns
                // the row as saved.
                db.ProductDigitalDownloads.Add(download);
                db.SaveChanges();
                return new CreateProductDigitalDownloadResponse { DigitalDownload = download };
            }
        }

        public UpdateProductDigitalDownloadResponse UpdateProductDigitalDownload(UpdateProductDigitalDownloadRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateProductDigitalDownloadRequest>(request, "UpdateProductDigitalDownloadRequest");
            using (AcsContext db = new AcsContext())
            {
                // The download is found by its own id. Its product is not changed, and only its
                // name, URL and MaxDownloads are overwritten.
                ProductDigitalDownload download = db.ProductDigitalDownloads.FirstOrDefault(d => d.Id == request.DigitalDownloadId);
                if (download == null)
                {
                    throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.DigitalDownloadNotFound);
                }

                download.Name = request.Name;
                download.Url = request.Url;
                download.MaxDownloads = request.MaxDownloads;
                db.SaveChanges();
                return new UpdateProductDigitalDownloadResponse { DigitalDownload = download };
            }
        }

        public GetProductImagesResponse GetProductImages(GetProductImagesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetProductImagesRequest>(request, "GetProductImagesRequest");
            using (AcsContext db = new AcsContext())
            {
                FindProduct(db, request.ProductId);
                // Uses the same order as GetProductWithDetails: by SortOrder, then by id.
                return new GetProductImagesResponse { Images = ImagesOf(db, request.ProductId) };
            }
        }

        /// <summary>
        /// Shared by both create methods. It checks the locale, fills the product from the request
        /// with DateAdded set to the current UTC time, and saves it. It then adds the first
        /// translation in the request's locale and saves again. The translation is made after the
        /// first save so that it points at product.Id as it stands after saving. A failure in the
        /// second save leaves the product saved without any text.
        /// </summary>
        private static CreateProductResponse AddProduct(AcsContext db, CreateProductRequest request, Product product)
        {
            // The locale is checked before the product is added, so LocaleNotFound leaves nothing
            // behind.
            FindLocale(db, request.LocaleId);
            product.ShopId = request.ShopId;
            product.ModelNumber = request.ModelNumber;
            product.ManufacturerId = request.ManufacturerId;
            product.ProductTypeId = request.ProductTypeId;
            product.Active = request.Active;
            product.FeaturedHome = request.FeaturedHome;
            product.FeaturedDepartment = request.FeaturedDepartment;
            product.DateAdded = DateTime.UtcNow;
            db.Products.Add(product);
            // This save has to come before the translation is built from product.Id.
            db.SaveChanges();

            ProductTranslation translation = new ProductTranslation
            {
                ProductId = product.Id,
                LocaleId = request.LocaleId,
                Name = request.Name,
                Description = request.Description
            };
            db.ProductTranslations.Add(translation);
            db.SaveChanges();
            return new CreateProductResponse { Product = product, Translation = translation };
        }

        /// <summary>
        /// Used both to fetch a product and only to check that it exists. A missing id throws
        /// ProductNotFound, so callers never receive null.
        /// </summary>
        private static Product FindProduct(AcsContext db, long productId)
        {
            Product product = db.Products.FirstOrDefault(p => p.Id == productId);
            if (product == null)
            {
                throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.ProductNotFound);
            }

            return product;
        }

        private static void FindLocale(AcsContext db, long localeId)
        {
            // This is an existence check only; nothing about the locale is returned.
            if (!db.Locales.Any(l => l.Id == localeId))
            {
                throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.LocaleNotFound);
            }
        }

        /// <summary>The variation's inventory row, added where it has none, set to the quantity given (not saved).</summary>
        private static Inventory SetInventory(AcsContext db, long productVariationId, int quantityOnHand)
        {
            // ProductVariationNotFound is thrown before any inventory row is added.
            if (!db.ProductVariations.Any(v => v.Id == productVariationId))
            {
                throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.ProductVariationNotFound);
            }

            // Local is searched first, so a row added earlier in the same unsaved call is found
            // again. A database query alone would miss it and add a second row for the variation.
            // Example: variation 4 given twice in UpdateInventories adds one row and sets it
            // twice.
            Inventory inventory = db.Inventories.Local.FirstOrDefault(i => i.ProductVariationId == productVariationId)
                ?? db.Inventories.FirstOrDefault(i => i.ProductVariationId == productVariationId);
            if (inventory == null)
            {
                inventory = new Inventory { ProductVariationId = productVariationId };
                db.Inventories.Add(inventory);
            }

            // The quantity is stored as given; it is saved only when the caller calls SaveChanges.
            inventory.QuantityOnHand = quantityOnHand;
            return inventory;
        }

        private static List<ProductTranslation> TranslationsOf(AcsContext db, long productId)
        {
            // Ordered by LocaleId, so a product's texts always come in the same order.
            return db.ProductTranslations.Where(t => t.ProductId == productId).OrderBy(t => t.LocaleId).ToList();
        }

        private static List<Department> DepartmentsOf(AcsContext db, long productId)
        {
            // The departments the product is linked to, in id order.
            return db.Departments
                .Where(d => db.ProductDepartments.Any(pd => pd.ProductId == productId && pd.DepartmentId == d.Id))
                .OrderBy(d => d.Id)
                .ToList();
        }

        private static List<Product> RelatedProductsOf(AcsContext db, long productId)
        {
            // Only relations from this product count, not relations that point at it. The results
            // come in id order.
            return db.Products
                .Where(p => db.ProductRelations.Any(r => r.ProductId == productId && r.RelatedProductId == p.Id))
                .OrderBy(p => p.Id)
                .ToList();
        }

        private static List<ProductImage> ImagesOf(AcsContext db, long productId)
        {
            // By SortOrder, with the id breaking ties between equal SortOrder values.
            return db.ProductImages.Where(i => i.ProductId == productId).OrderBy(i => i.SortOrder).ThenBy(i => i.Id).ToList();
        }

        private static List<ProductDigitalDownload> DigitalDownloadsOf(AcsContext db, long productId)
        {
            // In id order, which is the order the downloads were added where ids grow.
            return db.ProductDigitalDownloads.Where(d => d.ProductId == productId).OrderBy(d => d.Id).ToList();
        }

        /// <summary>Validates the request, then answers the page it asks for of the products that the query gives.</summary>
        private static T Listing<T>(ProductsPageRequest request, Func<AcsContext, IQueryable<Product>> query, Func<IQueryable<ProductListItem>, IOrderedQueryable<ProductListItem>> order = null)
            where T : ProductsResponse, new()
        {
            // request?.GetType().Name gives the concrete request's name to the validation, for
            // example GetProductsNewRequest.
            ValidationErrorsExtensions.ValidateRequest<ProductsPageRequest>(request, request?.GetType().Name);
            using (AcsContext db = new AcsContext())
            {
                // The query is built and run inside this one context. Where an order is given, it
                // replaces Page's name order.
                return Page<T>(db, query(db), request, order);
            }
        }

        /// <summary>Validates the request, then answers the page it asks for of the products on the lines, most bought there first.</summary>
        private static ProductsResponse Bought(ProductsPageRequest request, Func<AcsContext, IQueryable<LineItem>> linesOf)
        {
            // Validation works as in Listing. The ranking below needs the context, so Page is
            // called here with an order of its own.
            ValidationErrorsExtensions.ValidateRequest<ProductsPageRequest>(request, request?.GetType().Name);
            using (AcsContext db = new AcsContext())
            {
                // lines stays a query used twice: once to choose the products that appear on a
                // line and once to rank them.
                IQueryable<LineItem> lines = linesOf(db);
                // A product counts where any of its variations appears on one of the lines.
                IQueryable<Product> products = db.Products.Where(p => lines.Any(l => db.ProductVariations.Any(v => v.Id == l.ProductVariationId && v.ProductId == p.Id)));
                // The rank is the summed Quantity of the lines for the product's variations,
                // highest first, then by product id. Example: lines of 2 and 3 for variations of
                // product 10 and one line of 4 for product 11 put product 10 (5) before product 11
                // (4).
                return Page<ProductsResponse>(db, products, request, items => items.OrderByDescending(
                    i => lines.Where(l => db.ProductVariations.Any(v => v.Id == l.ProductVariationId && v.ProductId == i.Product.Id)).Sum(l => l.Quantity)));
            }
        }

        /// <summary>
        /// The page the request asks for (all where PageSize is 0) of the products, by name unless ordered otherwise, each
        /// with its name in the request's locale and, where the request gives a currency, its lowest price in it.
        /// </summary>
        private static T Page<T>(AcsContext db, IQueryable<Product> products, ProductsPageRequest request, Func<IQueryable<ProductListItem>, IOrderedQueryable<ProductListItem>> order = null)
            where T : ProductsResponse, new()
        {
            // The locale is checked before anything is read. An unknown locale throws
            // LocaleNotFound even where no product would match.
            FindLocale(db, request.LocaleId);
            long localeId = request.LocaleId;
            // Name is the product's name in that locale, or null where it has none. Null names
            // sort together in the name order.
            IQueryable<ProductListItem> items = products.Select(p => new ProductListItem
            {
                Product = p,
                Name = db.ProductTranslations.Where(t => t.ProductId == p.Id && t.LocaleId == localeId).Select(t => t.Name).FirstOrDefault()
            });
            // ThenBy product id makes the order total, so equal names or ranks always come in the
            // same order and pages neither overlap nor skip products.
            IQueryable<ProductListItem> page = (order == null ? items.OrderBy(i => i.Name) : order(items)).ThenBy(i => i.Product.Id);
            // A PageSize of 0 or less answers every product. Otherwise PageIndex counts from 0:
            // PageIndex 2 with PageSize 20 skips 40 and takes the next 20.
            if (request.PageSize > 0)
            {
                page = page.Skip(request.PageIndex * request.PageSize).Take(request.PageSize);
            }

            // TotalCount is taken from the unpaged items, so it gives the size of the whole
            // listing, not of the page.
            T response = new T { Products = page.ToList(), TotalCount = items.Count() };
            // Prices are read only where a currency code is given; otherwise no Price is set here.
            if (!string.IsNullOrEmpty(request.CurrencyCode))
            {
                // DiscountService.FindCurrencyId turns the code into an id, and the request's type
                // name is passed along with it.
                long currencyId = DiscountService.FindCurrencyId(db, request.CurrencyCode, request.GetType().Name);
                List<long> ids = response.Products.Select(i => i.Product.Id).ToList();
                // One query reads the prices in that currency for every active variation of the
                // page's products, grouped by product id.
                ILookup<long, decimal> prices = (from price in db.ProductPrices
                                                 join v in db.ProductVariations on price.ProductVariationId equals v.Id
                                                 where price.CurrencyId == currencyId && v.Active && ids.Contains(v.ProductId)
                                                 select new { v.ProductId, price.Price }).ToLookup(x => x.ProductId, x => x.Price);
                foreach (ProductListItem item in response.Products)
                {
                    // The lowest price becomes the item's Price. A missing key in an ILookup gives
                    // an empty sequence, and the nullable cast then makes Min give null where no
                    // active variation has a price. Example: variations priced 12.50 and 9.99 give
                    // 9.99.
                    item.Price = prices[item.Product.Id].Select(p => (decimal?)p).Min();
                }
            }

            return response;
        }

        private static IQueryable<Product> ShopProducts(AcsContext db, ShopProductsRequest request)
        {
            // Limits products to the request's shop. This is the base of most listings and of
            // Matching.
            return db.Products.Where(p => p.ShopId == request.ShopId);
        }

        /// <summary>The products in the department (and in those below it where withBelow); DepartmentNotFound where it is not there.</summary>
        private static IQueryable<Product> InDepartment(AcsContext db, IQueryable<Product> products, long departmentId, bool withBelow)
        {
            // The department is checked at once, while the query is built, so DepartmentNotFound
            // is thrown before any paging.
            if (!db.Departments.Any(d => d.Id == departmentId))
            {
                throw FaultsAssembler.MakeProductsFaultException(ProductsFault.FaultDetail.DepartmentNotFound);
            }

            // ids grows while it is walked: each pass reads the children of one id and appends
            // them, so the list ends up holding the department and everything below it, breadth
            // first. Example: 1 with children 2 and 3, and 3 with child 7, gives 1, 2, 3, 7. With
            // withBelow false the loop never runs.
            List<long> ids = new List<long> { departmentId };
            for (int i = 0; withBelow && i < ids.Count; i++)
            {
                long parentId = ids[i];
                // Each pass runs one query, so a tree of n departments costs n queries.
                ids.AddRange(db.Departments.Where(d => d.ParentId == parentId).Select(d => d.Id).ToList());
            }

            // A product counts where it is linked to any of these departments. The test is on
            // products, so a product linked to several of them is still listed once.
            return products.Where(p => db.ProductDepartments.Any(pd => pd.ProductId == p.Id && ids.Contains(pd.DepartmentId)));
        }

        /// <summary>The products of the request's shop whose model number, or name or description in its locale, holds the term in any case.</summary>
        private static IQueryable<Product> Matching(AcsContext db, ProductSearchRequest request)
        {
            // Both the term and the fields are lower-cased, so the match ignores case: the term
            // "usb" finds the model number "USB-3".
            string term = request.Term.ToLower();
            // Any one field holding the term is enough. Only texts in the request's locale are
            // searched, and a product's model number matches whatever its texts say.
            return ShopProducts(db, request).Where(p => p.ModelNumber.ToLower().Contains(term) || db.ProductTranslations.Any(
                t => t.ProductId == p.Id && t.LocaleId == request.LocaleId && (t.Name.ToLower().Contains(term) || t.Description.ToLower().Contains(term))));
        }
    }
}
