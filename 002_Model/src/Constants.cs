/*
 * Enumerations for page templates, list and collection layouts, languages, search results, cell
 * targets and feed actions. Every enum except FeedActionEnum numbers its members from zero, so its
 * first member is its default value.
 */
namespace Model
{
    #region Enums
    public enum PageTemplateType
    {
        FullScreen,
        MainDetail,
        HorizontalGrid,
        VerticalGrid
    }

    public enum ListLayoutType
    {
        ListSmall,
        ListLarge,
        GridLarge,
        GridSmall
    }

    public enum CollectionLayoutType
    {
        RowSmall,
        RowMeddium,
        RowLarge,
        GridSmall,
        GridMeddium,
        GridLarge
    }

    /// <summary>
    /// PT is set to zero, so default(Language) is PT; ESP and BR follow as 1 and 2.
    /// </summary>
    public enum Language
    {
        PT = 0,
        ESP,
        BR
    }

    public enum SearchResultType
    {
        Static,
        Category,
        CategoryChildren,
        CategoryTitle,
        Product,
        History,
        Selector,
        GoToAllCategories
    }

    public enum CellTargetType
    {
        Product,
        Category,
        Campaign
    }

    /// <summary>
    /// Members start at 1, so default(FeedActionEnum) is 0, which matches no named member.
    /// </summary>
    public enum FeedActionEnum
    {
        SAW = 1,
        BOUGHT = 2,
        ADDED_TO_BASKET = 3,
        CONSULTED = 4,
        SAW_CATEGORY = 5,
        SAW_CAMPAIGN = 6,
        APP_STARTED = 7,
        APP_STOPED = 8,
        SEARCHED_FOR = 9
    }
    #endregion
}
