/*
 * Names what can be a favorite; default(FavoriteType) is Category.
 */
namespace Model
{
    public enum FavoriteType
    {
        Category,
        LeafCategory,
        Product
    }
}
