/*
 * Payment data for an order, all held as strings: order number, amount, beneficiary, address,
 * request code and token.
 */
namespace Model.ShoppingBasket
{
    public class CCVPayInfo
    {
        /// <summary>
        /// The parameterless form sets every field to an empty string, so none starts null.
        /// </summary>
        public CCVPayInfo() : this(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Arguments are stored in the order given; reqcode goes to ReqCode.
        /// </summary>
        public CCVPayInfo(string orderNumber, string transferMoney, string beneficiary, string address, string reqcode, string token)
        {
            this.OrderNumber = orderNumber;
            this.TransferMoney = transferMoney;
            this.Beneficiary = beneficiary;
            this.Address = address;
            this.ReqCode = reqcode;
            this.Token = token;
        }

        public string OrderNumber { get; set; }
        public string TransferMoney { get; set; }
        public string Beneficiary { get; set; }
        public string Address { get; set; }
        public string ReqCode { get; set; }
        public string Token { get; set; }
    }
}
