/*
 * Holds a postal office's name, address and whether it is selected.
 */
namespace Model.ShoppingBasket
{
    public class PostalOffice
    {
        public string Name { get; set; }

        public string Address { get; set; }

        public bool Selected { get; set; }
    }
}
