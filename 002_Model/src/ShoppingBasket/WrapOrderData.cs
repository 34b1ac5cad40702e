/*
 * Holds wrap text and a chosen option value, both as strings.
 */
namespace Model.ShoppingBasket
{
    public class WrapOrderData
    {
        public WrapOrderData()
        {
        }

        public string Text { get; set; }

        public string rbtnValue { get; set; }
    }
}
