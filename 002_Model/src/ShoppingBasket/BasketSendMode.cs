/*
 * One shipping option in the basket: a button id, a selected flag, and the method name and price
 * as text.
 */
namespace Model.ShoppingBasket
{
    public class BasketSendMode
    {
        /// <summary>
        /// The parameterless form gives empty strings and an unselected state rather than nulls.
        /// </summary>
        public BasketSendMode() : this(string.Empty, false, string.Empty, string.Empty)
        {

        }

        public BasketSendMode(string buttonId, bool isChecked, string sendMethodName, string sendMethodPrice)
        {
            this.ButtonId = buttonId;
            this.IsChecked = isChecked;
            this.SendMethodName = sendMethodName;
            this.SendMethodPrice = sendMethodPrice;
        }

        public string ButtonId { get; set; }
        public bool IsChecked { get; set; }
        public string SendMethodName { get; set; }
        public string SendMethodPrice { get; set; }
    }
}
