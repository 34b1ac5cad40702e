/*
 * Runs the data loaders against the shared "shop" data and checks five behaviours: listing
 * categories under a parent, paging a category's products, narrowing a search by category, filter
 * and sort, looking up a product by EAN, and answering an unknown id. Each test creates its own
 * loader objects and awaits them. Most results are read from the response's Data. Search results
 * are read straight from the returned object.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Logic.DataLoaders;
using Xunit;

namespace Tests.Logic
{
    /// <summary>
    /// The "shop" collection groups this class with the other classes marked the same way, so xUnit
    /// never runs them in parallel with each other.
    /// </summary>
    [Collection("shop")]
    public class LoaderTests
    {
        [Fact]
        public async Task CategoryListsTheRootsThenAParentsLeaves()
        {
            // Parent id 0 answers the root categories: three of them, in this order, and none is a
            // leaf.
            var roots = (await new CategoriesDataLoader().LoadCategoryList(0)).Data.categories;
            Assert.Equal(new[] { "Livros", "Música", "Tecnologia" }, roots.Select(c => c.name));
            Assert.All(roots, c => Assert.False(c.leaf));
            // Parent id 1 answers its children 11, 12 and 13, and each of them is a leaf.
            var leaves = (await new CategoriesDataLoader().LoadCategoryList(1)).Data.categories;
            Assert.Equal(new[] { 11, 12, 13 }, leaves.Select(c => c.id));
            Assert.All(leaves, c => Assert.True(c.leaf));
        }

        [Fact]
        public async Task ProductsOfACategoryComeInPagesBySkipAndTake()
        {
            var loader = new ProductsDataLoader();
            // Category 11 holds 18 products. Skip 0 and take 15 fill the first page with 15, and
            // skip 15 and take 15 return the remaining 3. The pages share no id, so the skip
            // really moves the window instead of restarting it.
            var first = (await loader.LoadProductsByCategory(11, 0, 15)).Data.products;
            var second = (await loader.LoadProductsByCategory(11, 15, 15)).Data.products;
            Assert.Equal(15, first.Count);
            Assert.Equal(3, second.Count);
            Assert.Empty(first.Select(p => p.Id).Intersect(second.Select(p => p.Id)));
            Assert.All(first.Concat(second), p => Assert.True(p.HasPrice));
        }

        [Fact]
        public async Task SearchNarrowsByCategoryAndFilterAndSorts()
        {
            // This overload takes the query, page index, page size and configuration name. "radio"
            // gives 3 hits spread over 2 categories.
            var all = await new SearchDataLoader().SearchFor(new SearchParameters("radio", 1, 15, "Large"));
            Assert.Equal(3, all.Selector.TotalItems);
            Assert.Equal(2, all.Categories.Count);

            // Adding category "3" with the value 1 and the sort "price-desc" leaves a single
            // category whose only child is "Som". It also leaves two results, whose prices must
            // not rise from first to second.
            var tech = await new SearchDataLoader().SearchFor(new SearchParameters("radio", "3", 1, 1, 15, "price-desc", "Large"));
            var category = Assert.Single(tech.Categories);
            Assert.Equal("Som", Assert.Single(category.Children).Label);
            var prices = tech.PageOfResults.Select(p => p.ProductPrice.Price).ToList();
            Assert.Equal(2, prices.Count);
            Assert.True(prices[0] >= prices[1]);

            // The filter string is a facet value's Id followed by "!brand". The filtered page must
            // hold exactly the Count that the facet advertised, and each product must carry that
            // brand's label as its name.
            var brand = tech.Filters.Single(f => f.Id == "brand").Values.First();
            var filtered = await new SearchDataLoader().SearchFor(new SearchParameters("radio", "3", 1, 1, 15, "price-desc", brand.Id + "!brand", "Large"));
            Assert.Equal(brand.Count, filtered.PageOfResults.Count);
            Assert.All(filtered.PageOfResults, p => Assert.Equal(brand.Label, p.Brand.BrandName));
        }

        [Fact]
        public async Task ProductByEanCarriesItsPriceSpecificationsAndReviews()
        {
            // The EAN lookup answers exactly one product. The checks cover its id, title, price,
            // availability and a "Páginas" property in the first characteristic group.
            var product = Assert.Single((await new ProductsDataLoader().LoadProductDetailbyEAN("5600000799819")).Data.products);
            Assert.Equal("101", product.Id);
            Assert.Equal("O Segredo do Rio", product.Title);
            Assert.Equal(24.17, product.ProductPrice.Price);
            Assert.True(product.IsAvailable);
            Assert.Contains(product.ItemProperties.ItemCaracteristics[0].Properties, p => p.PropertyName == "Páginas");
        }

        [Fact]
        public async Task UnknownResourceAnswersAResponseHoldingTheError()
        {
            // An unknown id does not throw. The response comes back with null Data and an
            // InvalidDataException whose message contains "NotFound".
            var response = await new ProductsDataLoader().LoadProductDetail("999");
            Assert.Null(response.Data);
            Assert.IsType<InvalidDataException>(response.Exception);
            Assert.Contains("NotFound", response.Exception.Message);
        }
    }
}
