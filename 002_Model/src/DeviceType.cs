/*
 * Device kinds with implicit numbering; default(DeviceType) is iphone, not Unknown.
 */
namespace Model
{
    public enum DeviceType
    {
        iphone,
        iphoneret,
        iphoneret5,
        ipad,
        ipadret,
        AndroidS,
        AndroidN,
        AndroidL,
        AndroidXL,
        Android,
        Unknown
    }
}
