/*
 * A named price, both kept as text; the parameterless form leaves them null.
 */
namespace Model.ShoppingBasket
{
    public class PriceInfo
    {
        public PriceInfo()
        {
        }

        public PriceInfo(string name, string price)
        {
            Name = name;
            Price = price;
        }

        public string Name { get; set; }
        public string Price { get; set; }
    }
}
