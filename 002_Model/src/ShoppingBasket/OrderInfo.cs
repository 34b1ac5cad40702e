/*
 * Order reference data held as strings: number, entity, reference and price.
 */
namespace Model.ShoppingBasket
{
    public class OrderInfo
    {
        /// <summary>
        /// The parameterless form leaves all four fields null; the other sets them in argument
        /// order.
        /// </summary>
        public OrderInfo()
        {
        }

        public OrderInfo(string orderNumber, string orderEntity, string orderReference, string orderPrice)
        {
            this.orderNumber = orderNumber;
            this.orderEntity = orderEntity;
            this.orderReference = orderReference;
            this.orderPrice = orderPrice;
        }

        public string orderNumber { get; set; }
        public string orderEntity { get; set; }
        public string orderReference { get; set; }
        public string orderPrice { get; set; }
    }
}
