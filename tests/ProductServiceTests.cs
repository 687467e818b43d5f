/*
 * Tests the product service. Product writes include per-locale translations, links to departments,
 * related products, groups, images, digital downloads and inventories. Reads include the paged
 * listing, search and comparison calls. The constructor inserts one shop and an en-US locale.
 * Create goes through the service, while Add inserts product and English translation rows
 * directly, so listing tests control fields such as Active, ManufacturerId or DateAdded. Listing
 * requests pass through Fill before the call, and results are compared by translated name in order
 * with AssertNames. Missing rows raise ProductsFault details, and bad input raises a
 * ValidationFault.
 */
namespace Telravex.Acs.Services.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Products;
    using Xunit;

    public class ProductServiceTests : TestDatabase
    {
        private readonly ProductService_Accessor products = ProductService_Accessor.AttachShadow(new ProductService());

        private readonly Shop shop;

        private readonly Locale english;

        public ProductServiceTests()
        {
            shop = Insert(new Shop { Name = "Shop", Url = "http://shop.test", Active = true });
            english = Insert(new Locale { Code = "en-US", Name = "English" });
        }

        [Fact]
        public void ProductsKeepANameAndDescriptionPerLocale()
        {
            Locale german = Insert(new Locale { Code = "de-DE", Name = "Deutsch" });
            // Create makes an active product with model number L-1 and an English translation.
            Product product = Create("Lamp");
            Assert.Equal(shop.Id, product.ShopId);
            Assert.True(product.Active);

            // Updating in the German locale adds a second translation beside the English one, and
            // also changes product-level fields.
            UpdateProductResponse updated = products.UpdateProduct(new UpdateProductRequest
            {
                ProductId = product.Id,
                LocaleId = german.Id,
                Name = "Lampe",
                Description = "Hell",
                ModelNumber = "L-2",
                FeaturedHome = true
            });
            Assert.Equal("Lampe", updated.Translation.Name);

            GetProductResponse read = products.GetProduct(new GetProductRequest { ProductId = product.Id });
            Assert.Equal("L-2", read.Product.ModelNumber);
            Assert.True(read.Product.FeaturedHome);
            // The update request sets no Active, so the product created active reads back
            // inactive.
            Assert.False(read.Product.Active);
            // Both translations are kept, English first and German second.
            Assert.Equal(new[] { "Lamp", "Lampe" }, read.Translations.Select(t => t.Name));

            // Removing the German translation leaves only the English one from the create.
            products.RemoveTranslation(new RemoveProductTranslationRequest { ProductId = product.Id, LocaleId = german.Id });
            Assert.Equal(new[] { "Lamp" }, products.GetProduct(new GetProductRequest { ProductId = product.Id }).Translations.Select(t => t.Name));
        }

        [Fact]
        public void CreateProductWithIdStoresItUnderThatIdAndDeleteProductRemovesIt()
        {
            // The caller supplies id 500, and the product is stored under that id instead of a
            // generated one.
            CreateProductResponse created = products.CreateProductWithId(new CreateProductWithIdRequest { ProductId = 500, ShopId = shop.Id, LocaleId = english.Id, Name = "Chair", Active = true });
            Assert.Equal(500, created.Product.Id);
            // GetActiveProduct finds the product because it was created with Active true.
            Assert.Equal("Chair", products.GetActiveProduct(new GetProductRequest { ProductId = 500 }).Translations.Single().Name);

            products.DeleteProduct(new DeleteProductRequest { ProductId = 500 });
            AssertFault(ProductsFault.FaultDetail.ProductNotFound, () => products.GetProduct(new GetProductRequest { ProductId = 500 }));
        }

        [Fact]
        public void ProductsAreAssociatedWithDepartmentsAndDisassociated()
        {
            Product product = Create("Lamp");
            Department first = Insert(new Department { ShopId = shop.Id, Active = true });
            Department second = Insert(new Department { ShopId = shop.Id, Active = true });

            AssociateProductwithDepartmentsResponse associated = products.AssociateProductWithDepartments(
                new AssociateProductwithDepartmentsRequest { ProductId = product.Id, DepartmentIds = new List<long> { first.Id, second.Id } });
            // The answer lists both departments that were just linked.
            Assert.Equal(2, associated.Departments.Count);

            products.DisassociateProductWithDepartments(new DisassociateProductWithDepartmentsRequest { ProductId = product.Id, DepartmentIds = new List<long> { first.Id } });
            // Disassociating the first department leaves only the second on the detailed product.
            Assert.Equal(second.Id, products.GetProductWithDetails(new GetProductWithDetailsRequest { ProductId = product.Id }).Departments.Single().Id);
        }

        [Fact]
        public void RelatedProductsAreSetAndRemovedOneByOne()
        {
            Product product = Create("Lamp");
            Product bulb = Create("Bulb");
            Product shade = Create("Shade");

            SetRelatedProductsResponse set = products.SetRelatedProducts(new SetRelatedProductsRequest { ProductId = product.Id, RelatedProductIds = new List<long> { bulb.Id, shade.Id } });
            // Related products come back in the order the request gave them.
            Assert.Equal(new[] { bulb.Id, shade.Id }, set.RelatedProducts.Select(p => p.Id));

            products.RemoveProductRelation(new RemoveProductRelationRequest { ProductId = product.Id, RelatedProductId = bulb.Id });
            Assert.Equal(shade.Id, products.GetProductWithDetails(new GetProductWithDetailsRequest { ProductId = product.Id }).RelatedProducts.Single().Id);
        }

        [Fact]
        public void ProductsAreAddedToAGroupAndTakenOut()
        {
            Product lamp = Create("Lamp");
            Product red = Create("Red lamp");
            Product blue = Create("Blue lamp");
            Product green = Create("Green lamp");

            SetProductGroupResponse group = products.AddProductsToGroup(new SetProductGroupRequest { ProductId = lamp.Id, ProductIds = new List<long> { red.Id, blue.Id } });
            // A new group lists the anchor product first, followed by the added ones.
            Assert.Equal(new[] { lamp.Id, red.Id, blue.Id }, group.ProductIds);

            products.RemoveProductFromGroup(new RemoveProductFromGroupRequest { ProductId = red.Id });
            SetProductGroupResponse grown = products.AddProductsToGroup(new SetProductGroupRequest { ProductId = blue.Id, ProductIds = new List<long> { green.Id } });
            // Red leaves the group, and adding green through blue, which is still a member, reuses
            // the same group instead of starting a new one.
            Assert.Equal(group.GroupId, grown.GroupId);
            Assert.Equal(new[] { lamp.Id, blue.Id, green.Id }, grown.ProductIds);
        }

        [Fact]
        public void ImagesAreSetOneOrAllAtOnceWithOneMainImage()
        {
            Product product = Create("Lamp");
            // Both images are flagged main; only /b.png, the first in the request, stays main, and
            // the answer is ordered by SortOrder.
            SetProductImagesResponse set = products.SetProductImages(new SetProductImagesRequest
            {
                ProductId = product.Id,
                Images = new List<ProductImage>
                {
                    new ProductImage { Url = "/b.png", SortOrder = 2, IsMain = true },
                    new ProductImage { Url = "/a.png", AltText = "Front", SortOrder = 1, IsMain = true }
                }
            });
            Assert.Equal(new[] { "/a.png", "/b.png" }, set.Images.Select(i => i.Url));
            Assert.Equal("/b.png", set.Images.Single(i => i.IsMain).Url);

            // Adding /c.png as main moves the main flag away from /b.png.
            ProductImage added = products.SetProductImage(new SetProductImageRequest { ProductId = product.Id, Url = "/c.png", SortOrder = 3, IsMain = true }).Image;
            // Passing an ImageId updates that row in place. Images[0] is /a.png because the
            // earlier answer was sorted.
            products.SetProductImage(new SetProductImageRequest { ProductId = product.Id, ImageId = set.Images[0].Id, Url = "/a2.png", SortOrder = 1 });
            // Images[1] is /b.png, so the final list holds /a2.png and /c.png, with /c.png as the
            // main image.
            products.RemoveProductImage(new RemoveProductImageRequest { ImageId = set.Images[1].Id });

            List<ProductImage> images = products.GetProductImages(new GetProductImagesRequest { ProductId = product.Id }).Images;
            Assert.Equal(new[] { "/a2.png", "/c.png" }, images.Select(i => i.Url));
            Assert.Equal(added.Id, images.Single(i => i.IsMain).Id);
        }

        [Fact]
        public void DigitalDownloadsAreCreatedUpdatedAndListed()
        {
            Product product = Create("Manual");
            ProductDigitalDownload download = products.CreateProductDigitalDownload(
                new CreateProductDigitalDownloadRequest { ProductId = product.Id, Name = "Manual", Url = "/manual.pdf", MaxDownloads = 3 }).DigitalDownload;
            // The update replaces name, url and download limit together.
            products.UpdateProductDigitalDownload(new UpdateProductDigitalDownloadRequest { DigitalDownloadId = download.Id, Name = "Manual 2", Url = "/manual2.pdf", MaxDownloads = 5 });

            ProductDigitalDownload read = products.GetDigitalDownloadsByProduct(new GetDigitalDownloadsByProductRequest { ProductId = product.Id }).DigitalDownloads.Single();
            Assert.Equal(("Manual 2", "/manual2.pdf", 5), (read.Name, read.Url, read.MaxDownloads));
            Assert.Single(products.GetProductWithDetails(new GetProductWithDetailsRequest { ProductId = product.Id }).DigitalDownloads);
        }

        [Fact]
        public void InventoryIsSetPerVariationOneOrManyAtOnce()
        {
            Product product = Create("Lamp");
            ProductVariation small = Insert(new ProductVariation { ProductId = product.Id, Sku = "S", Active = true });
            ProductVariation large = Insert(new ProductVariation { ProductId = product.Id, Sku = "L", Active = true });

            // The bulk call sets 4 for the small variation and 7 for the large one. The single
            // update then changes small to 9 and returns the stored value.
            products.UpdateInventories(new UpdateInventoriesRequest
            {
                Inventories = new List<Inventory>
                {
                    new Inventory { ProductVariationId = small.Id, QuantityOnHand = 4 },
                    new Inventory { ProductVariationId = large.Id, QuantityOnHand = 7 }
                }
            });
            Assert.Equal(9, products.UpdateInventory(new UpdateInventoryRequest { ProductVariationId = small.Id, QuantityOnHand = 9 }).Inventory.QuantityOnHand);
            // Inventories are listed per variation of the product, small before large.
            Assert.Equal(new[] { 9, 7 }, products.GetInventories(new GetInventoriesRequest { ProductId = product.Id }).Inventories.Select(i => i.QuantityOnHand));

            // Removing the small inventory leaves only the large variation's row.
            products.RemoveInventory(new RemoveInventoryRequest { ProductVariationId = small.Id });
            Assert.Equal(large.Id, products.GetInventories(new GetInventoriesRequest { ProductId = product.Id }).Inventories.Single().ProductVariationId);
        }

        [Fact]
        public void RowsThatAreNotThereGiveTheProductsFault()
        {
            // This inactive product serves as an existing id for the duplicate check and as a real
            // product for the lookups below.
            Product inactive = Create("Lamp", false);
            AssertFault(ProductsFault.FaultDetail.ProductNotFound, () => products.GetProduct(new GetProductRequest { ProductId = 999 }));
            // An inactive product counts as not found for GetActiveProduct.
            AssertFault(ProductsFault.FaultDetail.ProductNotFound, () => products.GetActiveProduct(new GetProductRequest { ProductId = inactive.Id }));
            // A create that reuses an id already taken gives DuplicateProductId.
            AssertFault(ProductsFault.FaultDetail.DuplicateProductId, () => products.CreateProductWithId(
                new CreateProductWithIdRequest { ProductId = inactive.Id, ShopId = shop.Id, LocaleId = english.Id, Name = "Chair" }));
            AssertFault(ProductsFault.FaultDetail.LocaleNotFound, () => products.CreateProduct(new CreateProductRequest { ShopId = shop.Id, LocaleId = 999, Name = "Chair" }));
            AssertFault(ProductsFault.FaultDetail.TranslationNotFound, () => products.RemoveTranslation(new RemoveProductTranslationRequest { ProductId = inactive.Id, LocaleId = 999 }));
            AssertFault(ProductsFault.FaultDetail.DepartmentNotFound, () => products.AssociateProductWithDepartments(
                new AssociateProductwithDepartmentsRequest { ProductId = inactive.Id, DepartmentIds = new List<long> { 999 } }));
            AssertFault(ProductsFault.FaultDetail.ImageNotFound, () => products.SetProductImage(new SetProductImageRequest { ProductId = inactive.Id, ImageId = 999, Url = "/a.png" }));
            AssertFault(ProductsFault.FaultDetail.ImageNotFound, () => products.RemoveProductImage(new RemoveProductImageRequest { ImageId = 999 }));
            AssertFault(ProductsFault.FaultDetail.DigitalDownloadNotFound, () => products.UpdateProductDigitalDownload(
                new UpdateProductDigitalDownloadRequest { DigitalDownloadId = 999, Name = "Manual", Url = "/manual.pdf" }));
            // Variation 999 does not exist, so UpdateInventory reports the variation, while
            // RemoveInventory for it reports InventoryNotFound.
            AssertFault(ProductsFault.FaultDetail.ProductVariationNotFound, () => products.UpdateInventory(new UpdateInventoryRequest { ProductVariationId = 999 }));
            AssertFault(ProductsFault.FaultDetail.InventoryNotFound, () => products.RemoveInventory(new RemoveInventoryRequest { ProductVariationId = 999 }));
        }

        [Fact]
        public void AProductWithoutANameIsRefused()
        {
            // Without a Name the create fails validation with a single message that names the
            // field.
            FaultException<ValidationFault> fault = Assert.Throws<FaultException<ValidationFault>>(
                () => products.CreateProduct(new CreateProductRequest { ShopId = shop.Id, LocaleId = english.Id }));
            Assert.Contains("Name", fault.Detail.Errors.Single());
        }

        [Fact]
        public void ListingsAnswerNamesAndLowestPricesByPage()
        {
            // Three products belong to the shop and one to shop 999, so the total count is 3.
            Currency euro = Insert(new Currency { Code = "EUR" });
            Product chair = Add("Chair");
            Add("Bed");
            Add("Lamp");
            Insert(new Product { ShopId = 999 });
            // Chair gets three variations: active at 30 and 20, inactive at 5.
            foreach ((bool active, decimal price) in new[] { (true, 30m), (true, 20m), (false, 5m) })
            {
                Insert(new ProductPrice { ProductVariationId = Variation(chair, active).Id, CurrencyId = euro.Id, Price = price });
            }

            ProductsResponse page = products.GetProducts(Fill(new GetProductsRequest { CurrencyCode = "EUR", PageSize = 2 }));
            Assert.Equal(3, page.TotalCount);
            AssertNames(page, "Bed", "Chair");
            // Worked case: Chair lists at 20, the lowest price among its active variations,
            // because the inactive 5 is ignored; Bed has no price and shows null. Names come in
            // alphabetical order.
            Assert.Equal(new decimal?[] { null, 20 }, page.Products.Select(i => i.Price));
            // PageIndex 1 with PageSize 2 is the second page, holding only Lamp; this request
            // names no currency and still lists the names.
            AssertNames(products.GetProducts(Fill(new GetProductsRequest { PageIndex = 1, PageSize = 2 })), "Lamp");
        }

        [Fact]
        public void DepartmentListingsHeedSubDepartmentsAndGroups()
        {
            // Customer 5 belongs to the group, and Trade is tied to that group.
            CustomerGroup group = Insert(new CustomerGroup { ShopId = shop.Id });
            Insert(new CustomerGroupMember { CustomerGroupId = group.Id, CustomerId = 5 });
            Product trade = Add("Trade", new Product { Active = true });
            Insert(new CustomerGroupProduct { CustomerGroupId = group.Id, ProductId = trade.Id });
            // The parent department holds Lamp (active and featured), Old (added without Active
            // set) and Trade (active, group-tied); its child holds Bulb.
            Department parent = InDepartment(null, Add("Lamp", new Product { Active = true, FeaturedDepartment = true }), Add("Old"), trade);
            Department child = InDepartment(parent.Id, Add("Bulb", new Product { Active = true }));

            // The All listing takes in the sub-department's Bulb and also lists Old, sorted by
            // name.
            AssertNames(products.GetProductsByDepartmentAll(Fill(new GetProductsByDepartmentAllRequest { DepartmentId = parent.Id })), "Bulb", "Lamp", "Old", "Trade");
            GetProductsByDepartmentRequest request = Fill(new GetProductsByDepartmentRequest { DepartmentId = parent.Id });
            // The admin listing covers only the parent department, and still includes Old and the
            // group-tied Trade.
            AssertNames(products.GetProductsByDepartmentAdmin(request), "Lamp", "Old", "Trade");
            // With no customer, only Lamp is shown: Old drops out and Trade is hidden because it
            // is tied to a group.
            AssertNames(products.GetProductsByDepartment(request), "Lamp");
            request.CustomerId = 5;
            // Customer 5 is a group member and so also sees Trade.
            AssertNames(products.GetProductsByDepartment(request), "Lamp", "Trade");
            AssertNames(products.GetProductsDepartmentFeatured(Fill(new GetProductsDepartmentFeaturedRequest { DepartmentId = parent.Id })), "Lamp");

            // Once the child department is tied to the group, a member still sees Bulb, but an
            // anonymous request gets DepartmentNotFound.
            Insert(new CustomerGroupDepartment { CustomerGroupId = group.Id, DepartmentId = child.Id });
            request.DepartmentId = child.Id;
            AssertNames(products.GetProductsByDepartment(request), "Bulb");
            request.CustomerId = null;
            AssertFault(ProductsFault.FaultDetail.DepartmentNotFound, () => products.GetProductsByDepartment(request));
            // Department 999 does not exist, which the admin listing also reports as
            // DepartmentNotFound.
            request.DepartmentId = 999;
            AssertFault(ProductsFault.FaultDetail.DepartmentNotFound, () => products.GetProductsByDepartmentAdmin(request));
        }

        [Fact]
        public void ManufacturerFeaturedAndNewListings()
        {
            // Bed was added 2 days ago with model B-2, Chair 30 days ago with model A-9, and Lamp
            // now as a home-featured product.
            Add("Bed", new Product { ManufacturerId = 7, ModelNumber = "B-2", DateAdded = DateTime.UtcNow.AddDays(-2) });
            Add("Chair", new Product { ManufacturerId = 7, ModelNumber = "A-9", DateAdded = DateTime.UtcNow.AddDays(-30) });
            Add("Lamp", new Product { FeaturedHome = true, DateAdded = DateTime.UtcNow });

            GetProductsByManufacturerRequest request = Fill(new GetProductsByManufacturerRequest { ManufacturerId = 7 });
            AssertNames(products.GetProductsByManufacturer(request), "Bed", "Chair");
            // Ordering by model number puts A-9 (Chair) before B-2 (Bed), the reverse of the name
            // order above.
            AssertNames(products.GetProductsModelNo(request), "Chair", "Bed");
            AssertNames(products.GetProductsHomeFeatured(Fill(new GetProductsHomeFeaturedRequest())), "Lamp");
            // With a seven-day window, Chair at 30 days old drops out, leaving Bed and Lamp.
            AssertNames(products.GetProductsNew(Fill(new GetProductsNewRequest { Days = 7 })), "Bed", "Lamp");
        }

        [Fact]
        public void ProductsLinkedToAProductOrGivenByIdOrType()
        {
            // Lamp and Bulb are active and Bulb has the Lighting type; Shade is added without
            // Active set.
            ProductType lighting = Insert(new ProductType { ShopId = shop.Id, Name = "Lighting" });
            Product lamp = Add("Lamp", new Product { Active = true });
            Product bulb = Add("Bulb", new Product { Active = true, ProductTypeId = lighting.Id });
            Product shade = Add("Shade");
            products.SetRelatedProducts(new SetRelatedProductsRequest { ProductId = lamp.Id, RelatedProductIds = new List<long> { bulb.Id } });
            products.AddProductsToGroup(new SetProductGroupRequest { ProductId = lamp.Id, ProductIds = new List<long> { shade.Id } });

            AssertNames(products.GetRelatedProducts(Fill(new GetRelatedProductsRequest { ProductId = lamp.Id })), "Bulb");
            // The group listing for Lamp returns the other members, so only Shade.
            AssertNames(products.GetProductsGroupByProductId(Fill(new GetProductsGroupByProductIdRequest { ProductId = lamp.Id })), "Shade");
            // Shade is left out of the active lookup by ids, and the two others come back sorted
            // by name.
            AssertNames(products.GetActiveProductsByIds(Fill(new GetActiveProductsByIdsRequest { ProductIds = new List<long> { lamp.Id, bulb.Id, shade.Id } })), "Bulb", "Lamp");
            AssertNames(products.GetProductsByTypeName(Fill(new GetProductsByTypeNameRequest { TypeName = "Lighting" })), "Bulb");
            AssertFault(ProductsFault.FaultDetail.ProductNotFound, () => products.GetRelatedProducts(Fill(new GetRelatedProductsRequest { ProductId = 999 })));
        }

        [Fact]
        public void ProductsFromOrdersComeMostBoughtFirst()
        {
            Product lamp = Add("Lamp");
            // Index 0 is Lamp, 1 Bulb, 2 Shade and 3 Bed in the line items below.
            ProductVariation[] variations = { Variation(lamp), Variation(Add("Bulb")), Variation(Add("Shade")), Variation(Add("Bed")) };
            Order old = Insert(new Order { ShopId = shop.Id });
            Order recent = Insert(new Order { ShopId = shop.Id, CreatedDate = DateTime.Now.AddDays(-1) });
            // The old order buys Bed 5, Lamp 1 and Shade 1; the recent order buys Lamp 1 and Bulb
            // 3.
            foreach ((Order order, int variation, int quantity) in new[] { (old, 3, 5), (old, 0, 1), (old, 2, 1), (recent, 0, 1), (recent, 1, 3) })
            {
                Insert(new LineItem { OrderId = order.Id, ProductVariationId = variations[variation].Id, Quantity = quantity });
            }

            // The old order, with no CreatedDate set, falls outside the last week, so only the
            // recent order counts: Bulb 3, then Lamp 1.
            AssertNames(products.GetProductsPurchasedInDateRange(
                Fill(new GetProductsPurchasedInDateRangeRequest { StartDate = DateTime.Now.AddDays(-7), EndDate = DateTime.Now })), "Bulb", "Lamp");
            // Orders containing Lamp also hold Bed 5, Bulb 3 and Shade 1, ranked by quantity, with
            // Lamp itself left out.
            AssertNames(products.GetProductsAlsoBought(Fill(new GetProductsAlsoBoughtRequest { ProductId = lamp.Id })), "Bed", "Bulb", "Shade");
            // Totals across all orders: Bed 5, Bulb 3, Lamp 1 plus 1 makes 2, and Shade 1.
            AssertNames(products.GetProductsTopSelling(Fill(new GetProductsTopSellingRequest())), "Bed", "Bulb", "Lamp", "Shade");
        }

        [Fact]
        public void ProductsOnSaleHaveADiscountPriceOrPromotion()
        {
            DateTime now = DateTime.Now;
            // Cut has a discount price ending tomorrow, while the one for Expired ended yesterday.
            Insert(new DiscountPrice { ProductVariationId = Variation(Add("Cut")).Id, EndDate = now.AddDays(1) });
            Insert(new DiscountPrice { ProductVariationId = Variation(Add("Expired")).Id, EndDate = now.AddDays(-1) });
            Add("Promoted", new Product { ManufacturerId = 7 });
            Product stopped = Add("Stopped");
            Promotion running = Insert(new Promotion { ShopId = shop.Id, Active = true, EndDate = now.AddDays(1) });
            Promotion inactive = Insert(new Promotion { ShopId = shop.Id, EndDate = now.AddDays(1) });
            // The running promotion targets manufacturer 7 and so covers Promoted; the inactive
            // promotion's target Stopped does not count.
            Insert(new PromotionTarget { PromotionId = running.Id, TargetType = PromotionTargetType.Manufacturer, TargetId = 7 });
            Insert(new PromotionTarget { PromotionId = inactive.Id, TargetType = PromotionTargetType.Product, TargetId = stopped.Id });

            AssertNames(products.GetProductsOnSale(Fill(new GetProductsOnSaleRequest())), "Cut", "Promoted");
        }

        [Fact]
        public void SearchesFindTheTermInNameDescriptionOrModelNumber()
        {
            // Lamp is in the department, active, with manufacturer 7. Shade is in the department
            // and matches only through the description "Fits any lamp". Bulb, added next, matches
            // only through model LAMP-B.
            Department department = InDepartment(null, Add("Lamp", new Product { Active = true, ManufacturerId = 7 }), Add("Shade", new Product(), "Fits any lamp"));
            Add("Bulb", new Product { Active = true, ManufacturerId = 7, ModelNumber = "LAMP-B" });
            Add("Bed");

            // The term matches lamp and LAMP-B as well as Lamp, so matching ignores case; Bed
            // matches nowhere.
            AssertNames(products.SearchProducts(Fill(new SearchProductsRequest { Term = "Lamp" })), "Bulb", "Lamp", "Shade");
            // Shade was added without Active set and drops out of both active searches.
            AssertNames(products.SearchActiveProducts(Fill(new SearchActiveProductsRequest { Term = "Lamp" })), "Bulb", "Lamp");
            AssertNames(products.GetActiveProductsBySearch(Fill(new GetActiveProductsBySearchRequest { Term = "Lamp" })), "Bulb", "Lamp");
            AssertNames(products.SearchProductsByDepartment(Fill(new SearchProductsByDepartmentRequest { Term = "Lamp", DepartmentId = department.Id })), "Lamp", "Shade");
            // Shade has no manufacturer, so only Bulb and Lamp remain for manufacturer 7.
            AssertNames(products.SearchProductsByManufacturer(Fill(new SearchProductsByManufacturerRequest { Term = "Lamp", ManufacturerId = 7 })), "Bulb", "Lamp");
            AssertNames(products.SearchProductsByDepartmentAndManufacturer(
                Fill(new SearchProductsByDepartmentAndManufacturerRequest { Term = "Lamp", DepartmentId = department.Id, ManufacturerId = 7 })), "Lamp");
            // An empty term is refused with a validation fault instead of matching every product.
            Assert.Throws<FaultException<ValidationFault>>(() => products.SearchProducts(Fill(new SearchProductsRequest { Term = "" })));
        }

        [Fact]
        public void PredictiveSearchAnswersTheFirstNamesBeginningWithTheTerm()
        {
            Array.ForEach(new[] { "Lamp", "Lantern", "Lamb", "Blue lamp" }, name => Add(name));
            // Blue lamp contains la but does not begin with it. Of Lamb, Lamp and Lantern, the
            // first two by name fit the page size of 2.
            AssertNames(products.GetPredictiveSearchResults(Fill(new GetPredictiveSearchResultsRequest { Term = "la", PageSize = 2 })), "Lamb", "Lamp");
        }

        [Fact]
        public void ComparisonShowsTypingInformation()
        {
            ProductType book = Insert(new ProductType { ShopId = shop.Id });
            ProductTypeAttribute author = Insert(new ProductTypeAttribute { ProductTypeId = book.Id, Name = "Author" });
            // Products B, A and C are added in that order with author values Bob, Ann and Cy.
            List<long> ids = new[] { ("B", "Bob"), ("A", "Ann"), ("C", "Cy") }
                .Select(b => Insert(new ProductTypingValue { ProductId = Add(b.Item1, new Product { ProductTypeId = book.Id }).Id, ProductTypeAttributeId = author.Id, Value = b.Item2 }).ProductId)
                .ToList();

            GetProductsComparisonResponse compared = products.GetProductsComparison(Fill(new GetProductsComparisonRequest { ProductIds = ids.Take(2).ToList() }));
            AssertNames(compared, "A", "B");
            Assert.Equal("Author", compared.Attributes.Single().Name);
            // Only the first two ids, B and A, are compared. Products come back by name (A, B),
            // but the values come as Bob then Ann, in the order the products were given and
            // created.
            Assert.Equal(new[] { "Bob", "Ann" }, compared.Values.Select(v => v.Value));
        }

        private static void AssertFault(ProductsFault.FaultDetail detail, Action action)
        {
            // Passes only if the call throws a ProductsFault with the given detail.
            Assert.Equal(detail, Assert.Throws<FaultException<ProductsFault>>(action).Detail.Error);
        }

        private Product Create(string name, bool active = true)
        {
            // Goes through the service with model number L-1; active defaults to true.
            return products.CreateProduct(new CreateProductRequest { ShopId = shop.Id, LocaleId = english.Id, Name = name, ModelNumber = "L-1", Active = active }).Product;
        }

        private static void AssertNames(ProductsResponse response, params string[] names)
        {
            // Compares names in order, so each listing test also checks the sort.
            Assert.Equal(names, response.Products.Select(i => i.Name));
        }

        private static ProductVariation Variation(Product product, bool active = true)
        {
            // Inserts a variation row directly; active defaults to true, and Chair's price test
            // passes false to get an inactive one.
            return Insert(new ProductVariation { ProductId = product.Id, Active = active });
        }

        private Product Add(string name, Product product = null, string description = null)
        {
            // Without a product argument a blank one is used; the shop is always overwritten with
            // the test shop.
            product = product ?? new Product();
            product.ShopId = shop.Id;
            Insert(product);
            // The translation uses product.Id right after Insert(product), so it relies on Insert
            // filling the Id on the object it was given.
            Insert(new ProductTranslation { ProductId = product.Id, LocaleId = english.Id, Name = name, Description = description });
            return product;
        }

        private Department InDepartment(long? parentId, params Product[] members)
        {
            // A null parentId makes a top-level department; passing another department's id nests
            // it as a child.
            Department department = Insert(new Department { ShopId = shop.Id, ParentId = parentId, Active = true });
            foreach (Product product in members)
            {
                Insert(new ProductDepartment { ProductId = product.Id, DepartmentId = department.Id });
            }

            return department;
        }

        private T Fill<T>(T request) where T : ProductsPageRequest
        {
            request.LocaleId = english.Id;
            // Every listing gets the English locale, but only requests of the shop-scoped type get
            // the shop id.
            if (request is ShopProductsRequest listing)
            {
                listing.ShopId = shop.Id;
            }

            return request;
        }
    }
}
