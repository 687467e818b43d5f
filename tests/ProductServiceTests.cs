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
            Product product = Create("Lamp");
            Assert.Equal(shop.Id, product.ShopId);
            Assert.True(product.Active);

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
            Assert.False(read.Product.Active);
            Assert.Equal(new[] { "Lamp", "Lampe" }, read.Translations.Select(t => t.Name));

            products.RemoveTranslation(new RemoveProductTranslationRequest { ProductId = product.Id, LocaleId = german.Id });
            Assert.Equal(new[] { "Lamp" }, products.GetProduct(new GetProductRequest { ProductId = product.Id }).Translations.Select(t => t.Name));
        }

        [Fact]
        public void CreateProductWithIdStoresItUnderThatIdAndDeleteProductRemovesIt()
        {
            CreateProductResponse created = products.CreateProductWithId(new CreateProductWithIdRequest { ProductId = 500, ShopId = shop.Id, LocaleId = english.Id, Name = "Chair", Active = true });
            Assert.Equal(500, created.Product.Id);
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
            Assert.Equal(2, associated.Departments.Count);

            products.DisassociateProductWithDepartments(new DisassociateProductWithDepartmentsRequest { ProductId = product.Id, DepartmentIds = new List<long> { first.Id } });
            Assert.Equal(second.Id, products.GetProductWithDetails(new GetProductWithDetailsRequest { ProductId = product.Id }).Departments.Single().Id);
        }

        [Fact]
        public void RelatedProductsAreSetAndRemovedOneByOne()
        {
            Product product = Create("Lamp");
            Product bulb = Create("Bulb");
            Product shade = Create("Shade");

            SetRelatedProductsResponse set = products.SetRelatedProducts(new SetRelatedProductsRequest { ProductId = product.Id, RelatedProductIds = new List<long> { bulb.Id, shade.Id } });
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
            Assert.Equal(new[] { lamp.Id, red.Id, blue.Id }, group.ProductIds);

            products.RemoveProductFromGroup(new RemoveProductFromGroupRequest { ProductId = red.Id });
            SetProductGroupResponse grown = products.AddProductsToGroup(new SetProductGroupRequest { ProductId = blue.Id, ProductIds = new List<long> { green.Id } });
            Assert.Equal(group.GroupId, grown.GroupId);
            Assert.Equal(new[] { lamp.Id, blue.Id, green.Id }, grown.ProductIds);
        }

        [Fact]
        public void ImagesAreSetOneOrAllAtOnceWithOneMainImage()
        {
            Product product = Create("Lamp");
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

            ProductImage added = products.SetProductImage(new SetProductImageRequest { ProductId = product.Id, Url = "/c.png", SortOrder = 3, IsMain = true }).Image;
            products.SetProductImage(new SetProductImageRequest { ProductId = product.Id, ImageId = set.Images[0].Id, Url = "/a2.png", SortOrder = 1 });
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

            products.UpdateInventories(new UpdateInventoriesRequest
            {
                Inventories = new List<Inventory>
                {
                    new Inventory { ProductVariationId = small.Id, QuantityOnHand = 4 },
                    new Inventory { ProductVariationId = large.Id, QuantityOnHand = 7 }
                }
            });
            Assert.Equal(9, products.UpdateInventory(new UpdateInventoryRequest { ProductVariationId = small.Id, QuantityOnHand = 9 }).Inventory.QuantityOnHand);
            Assert.Equal(new[] { 9, 7 }, products.GetInventories(new GetInventoriesRequest { ProductId = product.Id }).Inventories.Select(i => i.QuantityOnHand));

            products.RemoveInventory(new RemoveInventoryRequest { ProductVariationId = small.Id });
            Assert.Equal(large.Id, products.GetInventories(new GetInventoriesRequest { ProductId = product.Id }).Inventories.Single().ProductVariationId);
        }

        [Fact]
        public void RowsThatAreNotThereGiveTheProductsFault()
        {
            Product inactive = Create("Lamp", false);
            AssertFault(ProductsFault.FaultDetail.ProductNotFound, () => products.GetProduct(new GetProductRequest { ProductId = 999 }));
            AssertFault(ProductsFault.FaultDetail.ProductNotFound, () => products.GetActiveProduct(new GetProductRequest { ProductId = inactive.Id }));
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
            AssertFault(ProductsFault.FaultDetail.ProductVariationNotFound, () => products.UpdateInventory(new UpdateInventoryRequest { ProductVariationId = 999 }));
            AssertFault(ProductsFault.FaultDetail.InventoryNotFound, () => products.RemoveInventory(new RemoveInventoryRequest { ProductVariationId = 999 }));
        }

        [Fact]
        public void AProductWithoutANameIsRefused()
        {
            FaultException<ValidationFault> fault = Assert.Throws<FaultException<ValidationFault>>(
                () => products.CreateProduct(new CreateProductRequest { ShopId = shop.Id, LocaleId = english.Id }));
            Assert.Contains("Name", fault.Detail.Errors.Single());
        }

        private static void AssertFault(ProductsFault.FaultDetail detail, Action action)
        {
            Assert.Equal(detail, Assert.Throws<FaultException<ProductsFault>>(action).Detail.Error);
        }

        private Product Create(string name, bool active = true)
        {
            return products.CreateProduct(new CreateProductRequest { ShopId = shop.Id, LocaleId = english.Id, Name = name, ModelNumber = "L-1", Active = active }).Product;
        }
    }
}
