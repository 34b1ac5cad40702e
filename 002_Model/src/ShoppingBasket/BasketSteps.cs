/*
 * Names basket screens: six numbered steps plus side screens for addresses, payments and password
 * recovery; default is None.
 */
namespace Model.ShoppingBasket
{
    public enum BasketSteps
    {
        None,
        Step1,
        Step2,
        Step3,
        Step4,
        Step5,
        Step6,
        NewAddress,
        NewAccount,
        ModTransfer,
        CCVPay,
        PayAccepted,
        PayNotAccepted,
        BillingAddress,
        RecPassword
    }
}
