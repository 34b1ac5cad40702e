/*
 * A plain shop record with a numeric ID and a name, and no JSON attributes.
 */
namespace Model
{
    public class BasketShop
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
