/*
 * Exercises the product typing service against a test database. Each test builds on a shop and a
 * locale inserted by the constructor. CreateBook makes a "Book" type with the attributes Author
 * and Pages, and CreateProduct attaches products to it through the product service. Results are
 * checked through the read calls. Failures are checked through AssertFault, which compares the
 * ProductTypeFault detail code of the thrown fault. A product created through the product service
 * is seen by the typing service in the same test, which the delete and typing tests rely on.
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
    using Telravex.Acs.Services.Messages.ProductTyping;
    using Xunit;

    public class ProductTypingServiceTests : TestDatabase
    {
        private readonly ProductTypingService_Accessor typing = ProductTypingService_Accessor.AttachShadow(new ProductTypingService());

        private readonly ProductService_Accessor products = ProductService_Accessor.AttachShadow(new ProductService());

        private readonly Shop shop;

        private readonly Locale locale;

        /// <summary>
        /// Every product and product type the tests create belongs to this shop, and CreateProduct
        /// needs the locale, so both rows exist before any test runs.
        /// </summary>
        public ProductTypingServiceTests()
        {
            shop = Insert(new Shop { Name = "Shop", Url = "http://shop.test", Active = true });
            locale = Insert(new Locale { Code = "en-US", Name = "English" });
        }

        [Fact]
        public void ProductTypesAreCreatedModifiedAndListed()
        {
            CreateProductTypeResponse book = CreateBook();
            Assert.Equal(new[] { "Author", "Pages" }, book.Attributes.Select(a => a.Name));

            // Renaming also replaces the attribute list: Author is dropped, Pages is kept and
            // Language is added. The expected order follows the request, not the old list.
            ModifyProductTypeResponse modified = typing.ModifyProductType(new ModifyProductTypeRequest
            {
                ProductTypeId = book.ProductType.Id,
                Name = "Novel",
                Attributes = new List<string> { "Pages", "Language" }
            });
            Assert.Equal(new[] { "Pages", "Language" }, modified.Attributes.Select(a => a.Name));
            // Pages was index 1 of the original list and is now index 0, yet it keeps its original
            // id, so modifying keeps matching attribute rows instead of recreating them.
            Assert.Equal(book.Attributes[1].Id, modified.Attributes[0].Id);

            GetProductTypeResponse read = typing.GetProductType(new GetProductTypeRequest { ProductTypeId = book.ProductType.Id });
            Assert.Equal("Novel", read.ProductType.Name);
            Assert.Equal(2, read.Attributes.Count);
            // Listing by shop yields exactly one type, so the modify renamed the existing row
            // instead of adding a second one.
            Assert.Equal("Novel", typing.GetProductTypes(new GetProductTypesRequest { ShopId = shop.Id }).ProductTypes.Single().Name);
        }

        [Fact]
        public void SavedTypingInformationIsReadBack()
        {
            CreateProductTypeResponse book = CreateBook();
            long productId = CreateProduct(book.ProductType.Id);
            long author = book.Attributes[0].Id;
            long pages = book.Attributes[1].Id;

            // Values are saved in two separate calls, one attribute each. The read below still
            // shows both, so a save leaves in place the values of attributes missing from its
            // request.
            typing.SaveTypingInformation(new SaveTypingInformationRequest
            {
                ProductId = productId,
                Values = new List<ProductTypingValue> { new ProductTypingValue { ProductTypeAttributeId = author, Value = "A. Writer" } }
            });
            TypingInformationResponse saved = typing.SaveTypingInformation(new SaveTypingInformationRequest
            {
                ProductId = productId,
                Values = new List<ProductTypingValue> { new ProductTypingValue { ProductTypeAttributeId = pages, Value = "320" } }
            });

            TypingInformationResponse read = typing.GetTypingInformation(new GetTypingInformationRequest { ProductId = productId });
            Assert.Equal("Book", read.ProductType.Name);
            Assert.Equal(2, read.Attributes.Count);
            Assert.Equal(new[] { "A. Writer", "320" }, read.Values.Select(v => v.Value));
            // The second save's response carries both values with the same ids as a fresh read, so
            // it returns the product's full typing information, not only what it just saved.
            Assert.Equal(saved.Values.Select(v => v.Id), read.Values.Select(v => v.Id));
        }

        [Fact]
        public void DeleteProductTypeRemovesATypeNoProductHas()
        {
            CreateProductTypeResponse book = CreateBook();
            CreateProduct(book.ProductType.Id);
            // Deleting is refused while a product references the type. Music, which has no
            // products and was created without attributes, can be deleted, and Book stays listed.
            AssertFault(ProductTypeFault.FaultDetail.ProductTypeInUse, () => typing.DeleteProductType(new DeleteProductTypeRequest { ProductTypeId = book.ProductType.Id }));

            CreateProductTypeResponse music = typing.CreateProductType(new CreateProductTypeRequest { ShopId = shop.Id, Name = "Music" });
            typing.DeleteProductType(new DeleteProductTypeRequest { ProductTypeId = music.ProductType.Id });
            Assert.Equal("Book", typing.GetProductTypes(new GetProductTypesRequest { ShopId = shop.Id }).ProductTypes.Single().Name);
        }

        [Fact]
        public void UnknownRowsAndBrokenRulesGiveTheProductTypeFault()
        {
            CreateProductTypeResponse book = CreateBook();
            // GetTypingInformation reports a product created without a type as
            // ProductTypeNotFound, while an unknown product id gives ProductNotFound. No row in
            // the test data has id 999.
            long untyped = CreateProduct(null);
            AssertFault(ProductTypeFault.FaultDetail.ProductTypeNotFound, () => typing.GetProductType(new GetProductTypeRequest { ProductTypeId = 999 }));
            AssertFault(ProductTypeFault.FaultDetail.ProductTypeNotFound, () => typing.GetTypingInformation(new GetTypingInformationRequest { ProductId = untyped }));
            AssertFault(ProductTypeFault.FaultDetail.ProductNotFound, () => typing.GetTypingInformation(new GetTypingInformationRequest { ProductId = 999 }));
            // Book already exists in this shop, so reusing its name gives
            // DuplicateProductTypeName.
            AssertFault(ProductTypeFault.FaultDetail.DuplicateProductTypeName, () => typing.CreateProductType(new CreateProductTypeRequest { ShopId = shop.Id, Name = "Book" }));
            AssertFault(ProductTypeFault.FaultDetail.AttributeNotFound, () => typing.SaveTypingInformation(new SaveTypingInformationRequest
            {
                ProductId = CreateProduct(book.ProductType.Id),
                Values = new List<ProductTypingValue> { new ProductTypingValue { ProductTypeAttributeId = 999, Value = "x" } }
            }));
        }

        [Fact]
        public void AProductTypeWithoutANameIsRefused()
        {
            // A missing name is a validation fault, not a ProductTypeFault, and it carries exactly
            // one error message, which mentions Name.
            FaultException<ValidationFault> fault = Assert.Throws<FaultException<ValidationFault>>(
                () => typing.CreateProductType(new CreateProductTypeRequest { ShopId = shop.Id }));
            Assert.Contains("Name", fault.Detail.Errors.Single());
        }

        private static void AssertFault(ProductTypeFault.FaultDetail detail, Action action)
        {
            Assert.Equal(detail, Assert.Throws<FaultException<ProductTypeFault>>(action).Detail.Error);
        }

        private CreateProductTypeResponse CreateBook()
        {
            return typing.CreateProductType(new CreateProductTypeRequest { ShopId = shop.Id, Name = "Book", Attributes = new List<string> { "Author", "Pages" } });
        }

        /// <summary>
        /// Passing null creates a product with no product type; only the new product's id is
        /// returned.
        /// </summary>
        private long CreateProduct(long? productTypeId)
        {
            return products.CreateProduct(new CreateProductRequest { ShopId = shop.Id, LocaleId = locale.Id, Name = "Title", ProductTypeId = productTypeId }).Product.Id;
        }
    }
}
