/*
 * A basket address choice: id, name, address text and whether it is selected.
 */
namespace Model.ShoppingBasket {
    public class BasketAddress {

        public string Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public bool IsChecked { get; set; }
    }
}
