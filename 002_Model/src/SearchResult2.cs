/*
 * Plain container for a search outcome: the searched expression, categories, children, result
 * pages, paging info, type and title; it carries no JSON attributes.
 */
using System.Collections.Generic;
namespace Model {
    public class SearchResult2 {
        public string ExpToSearch{get;set;}
        public List<Category> Categories {get;set;}
        public List<Child> Children {get;set;}
        public List<PageOfResult> PageOfResults {get;set;}
        public Selector ResultsInfo {get;set;}
        public SearchResultType Type {get;set;}
        public string Title {get;set;}
    }
}
