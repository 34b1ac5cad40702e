/*
 * Covers two things. First, how each SearchParameters constructor builds the search URI. Second,
 * how GetSearchResults flattens a SearchResponse into one list: at most four categories, then an
 * all-categories entry when there are more, then the products. When only the root object is
 * requested, the list is empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Logic.DataLoaders;
using Model;
using Model.LogicResponses;
using Utilities;
using Xunit;

namespace Tests.Logic
{
    public class SearchTests
    {
        [Fact]
        public void SearchUriCarriesEachQueryTypesParameters()
        {
            // Every expected URI is Constants.UrlSearch followed directly by the query text.
            string b = Constants.UrlSearch;
            Assert.Equal(b + "tv&pi=0&ps=20&nameConfiguration=x",
                new SearchParameters("tv", 0, 20, "x").SearchUri.ToString());
            // The category "12" with 2 adds "&CT=12!2" after the configuration name. A sort key
            // adds "&s=" after the page size.
            Assert.Equal(b + "tv&pi=1&ps=20&s=price&nameConfiguration=x&CT=12!2",
                new SearchParameters("tv", "12", 2, 1, 20, "price", "x").SearchUri.ToString());
            // A blank category leaves out CT entirely, even though a number is given with it.
            Assert.Equal(b + "tv&pi=1&ps=20&s=price&nameConfiguration=x",
                new SearchParameters("tv", " ", 2, 1, 20, "price", "x").SearchUri.ToString());
            // The filter string comes last, after CT, as "&filters=".
            Assert.Equal(b + "tv&pi=1&ps=20&s=price&nameConfiguration=x&CT=12!2&filters=Sony!Marca",
                new SearchParameters("tv", "12", 2, 1, 20, "price", "Sony!Marca", "x").SearchUri.ToString());
            // A null category with 0 also leaves out CT, while the filters are still kept.
            Assert.Equal(b + "tv&pi=1&ps=20&s=price&nameConfiguration=x&filters=Sony!Marca",
                new SearchParameters("tv", null, 0, 1, 20, "price", "Sony!Marca", "x").SearchUri.ToString());
            // AbsoluteUri escapes the space as %20 and the ampersand as %26, so the whole phrase
            // stays inside the one query parameter.
            Assert.Equal(b + "fado%20%26%20guitarra&pi=1&ps=20&s=price&nameConfiguration=x",
                new SearchParameters("fado & guitarra", "", 0, 1, 20, "price", "x").SearchUri.AbsoluteUri);
        }

        /// <summary>
        /// Builds a response with categories 1..n, each with Count equal to its number, plus
        /// TotalItems 42 and one product with catalog 1, id 7 and EAN "560".
        /// </summary>
        static SearchResponse Response(int categories)
        {
            return new SearchResponse
            {
                Categories = Enumerable.Range(1, categories).Select(i => new Category { IdFr = i, Label = "c" + i, Level = 1, Count = i }).ToList(),
                Selector = new Selector { TotalItems = 42 },
                PageOfResults = new List<PageOfResult> { new PageOfResult { Prid = new Prid { Catalog = 1, Id = 7 }, Ean = "560", Title = "Rádio" } }
            };
        }

        [Fact]
        public async Task ResultsListAtMostFourCategoriesThenAllCategoriesThenProducts()
        {
            // With six categories the list starts with the ids "1" to "4". Next comes entry "0",
            // of type GoToAllCategories, whose Count is TotalItems (42). Last comes the product,
            // whose id "1-7" joins the catalog and id with a hyphen.
            var results = await new SearchDataLoader().GetSearchResults(Task.FromResult(Response(6)), false);
            Assert.Equal(new[] { "1", "2", "3", "4", "0", "1-7" }, results.Select(r => r.Id));
            Assert.Equal(SearchResultType.GoToAllCategories, results[4].Type);
            Assert.Equal(42, results[4].Count);
            Assert.Equal(SearchResultType.Product, results[5].Type);
            Assert.Equal("560", results[5].EAN);
        }

        [Fact]
        public async Task ResultsWithFewCategoriesHaveNoAllCategoriesEntry()
        {
            // A single category produces no all-categories entry, and the category's Title is
            // taken from its Label.
            var results = await new SearchDataLoader().GetSearchResults(Task.FromResult(Response(1)), false);
            Assert.Equal(new[] { SearchResultType.Category, SearchResultType.Product }, results.Select(r => r.Type));
            Assert.Equal("c1", results[0].Title);
        }

        [Fact]
        public async Task OnlyRootObjectGivesAnEmptyList()
        {
            // Passing true answers an empty list even when the response holds categories and
            // products.
            Assert.Empty(await new SearchDataLoader().GetSearchResults(Task.FromResult(Response(6)), true));
        }
    }
}
