/*
 * Exercises the department service for one seeded shop and two locales, en-US and fr-FR.
 * Departments are created with ids chosen by the caller and with per-locale translations. They are
 * then read as a tree, as a shop list in one locale with derived page addresses, and through a
 * search among active ones. The Create helper supplies only an English translation, so French
 * reads of those departments carry no name. Refusals arrive as a ValidationFault with one fixed
 * message each.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Departments;
    using Xunit;

    public class DepartmentServiceTests : TestDatabase
    {
        private readonly DepartmentService_Accessor departments = DepartmentService_Accessor.AttachShadow(new DepartmentService());
        private readonly Shop shop;
        private readonly Locale english;
        private readonly Locale french;

        public DepartmentServiceTests()
        {
            shop = Insert(new Shop { Name = "Shop", Url = "http://shop.test", Active = true });
            english = Insert(new Locale { Code = "en-US", Name = "English" });
            french = Insert(new Locale { Code = "fr-FR", Name = "French" });
        }

        [Fact]
        public void CreateDepartmentWithIdStoresATreeThatGetByParentAndGetParentsWalk()
        {
            // Ids 10, 20 and 30 form the chain Garden, Tools, Spades. Each parent is created
            // before its child.
            Department root = Create(10, null, true, "Garden", null).Department;
            Create(20, 10, true, "Tools", null);
            Create(30, 20, true, "Spades", null);

            Assert.Equal(10, root.Id);
            // GetByParent answers only direct children, so 10 yields 20 and not 30.
            Assert.Equal(new long[] { 20 }, departments.GetByParent(new GetByParentRequest { ParentId = 10, LocaleId = english.Id }).Departments.Select(d => d.DepartmentId));
            List<GetDepartmentTranslationByShop> parents = departments.GetParents(new GetParentsRequest { DepartmentId = 30, LocaleId = english.Id }).Departments;
            // GetParents of 30 lists its ancestors from the root down and leaves out 30 itself.
            Assert.Equal(new[] { "Garden", "Tools" }, parents.Select(d => d.Name));
        }

        [Fact]
        public void ReadDepartmentListAnswersTheShopsDepartmentsInTheLocaleWithTheirAddresses()
        {
            Create(10, null, true, "Garden Tools", "/img/garden.png");
            departments.CreateDepartmentWithId(new CreateDepartmentWithIdRequest
            {
                Id = 20, ShopId = shop.Id, Active = true,
                Translations = new List<DepartmentTranslation> { new DepartmentTranslation { LocaleId = french.Id, Name = "Cuisine", Description = "Pour cuisiner" } },
            });

            List<GetDepartmentTranslationByShop> inFrench = departments.ReadDepartmentList(new ReadDepartmentListRequest { ShopId = shop.Id, LocaleId = french.Id }).Departments;
            // Department 10 has no French translation, yet it still appears in the French list,
            // with a null name.
            Assert.Equal(new string[] { null, "Cuisine" }, inFrench.Select(d => d.Name));
            Assert.Equal("Pour cuisiner", inFrench[1].Description);
            // The address combines the locale code, the department id and a lowercase form of the
            // name, so Cuisine under fr-FR with id 20 gives /fr-FR/departments/20/cuisine.
            Assert.Equal("/fr-FR/departments/20/cuisine", inFrench[1].PageUrl);

            GetDepartmentTranslationByShop garden = departments.ReadDepartmentList(new ReadDepartmentListRequest { ShopId = shop.Id, LocaleId = english.Id }).Departments.Single(d => d.DepartmentId == 10);
            Assert.Equal("Garden Tools", garden.Name);
            // Garden Tools becomes garden-tools, with the space turned into a hyphen.
            Assert.Equal("/en-US/departments/10/garden-tools", garden.PageUrl);
            Assert.Equal("/img/garden.png", garden.ImageUrl);
        }

        [Fact]
        public void GetActiveDepartmentsBySearchAnswersTheActiveOnesWhoseNameHoldsTheTerm()
        {
            Create(10, null, true, "Garden Tools", null);
            Create(20, null, false, "Power Tools", null);
            Create(30, null, true, "Kitchen", null);

            GetActiveDepartmentsBySearchResponse found = departments.GetActiveDepartmentsBySearch(new GetActiveDepartmentsBySearchRequest { ShopId = shop.Id, LocaleId = english.Id, SearchTerm = "tool" });
            // tool matches both Garden Tools and Power Tools despite the case difference. Power
            // Tools is inactive, which leaves only 10.
            Assert.Equal(new long[] { 10 }, found.Departments.Select(d => d.DepartmentId));
        }

        [Fact]
        public void RefusesAnEmptyNameATakenIdAndUnknownDepartments()
        {
            Create(10, null, true, "Garden", null);

            // A name holding only whitespace counts as empty.
            FaultException<ValidationFault> emptyName = Assert.Throws<FaultException<ValidationFault>>(() => Create(20, null, true, " ", null));
            Assert.Equal("Each translation needs a name.", emptyName.Detail.Errors.Single());
            // Id 10 is already taken by Garden.
            Assert.Equal("Department id already in use.", Assert.Throws<FaultException<ValidationFault>>(() => Create(10, null, true, "Again", null)).Detail.Errors.Single());
            // Parent 99 does not exist in the shop.
            Assert.Equal("Parent department not found in the shop.", Assert.Throws<FaultException<ValidationFault>>(() => Create(20, 99, true, "Orphan", null)).Detail.Errors.Single());
            // GetParents refuses a department id that does not exist.
            FaultException<ValidationFault> unknown = Assert.Throws<FaultException<ValidationFault>>(() => departments.GetParents(new GetParentsRequest { DepartmentId = 99, LocaleId = english.Id }));
            Assert.Equal("Department not found.", unknown.Detail.Errors.Single());
        }

        private CreateDepartmentWithIdResponse Create(long id, long? parentId, bool active, string englishName, string imageUrl)
        {
            // ImageAlternateText reuses the English name; only ImageUrl is checked by these tests.
            return departments.CreateDepartmentWithId(new CreateDepartmentWithIdRequest
            {
                Id = id, ShopId = shop.Id, ParentId = parentId, Active = active, ImageUrl = imageUrl, ImageAlternateText = englishName,
                Translations = new List<DepartmentTranslation> { new DepartmentTranslation { LocaleId = english.Id, Name = englishName } },
            });
        }
    }
}
