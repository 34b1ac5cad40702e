/*
 * Holds process-wide static state that the screens share: the hidden WebView with its single
 * DorrerelWebViewClient, and the basket, prices, addresses, delivery modes, payment and order data
 * that screens fill from the shop's pages and read back later.
 */
using System.Collections.Generic;
using Android.Webkit;
using Model;
using Model.ShoppingBasket;
using WebViewDorrerel;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// The app's shared state: the hidden browser that drives the shop's web checkout, and the
	/// basket and checkout data read from its pages.
	/// </summary>
	public static class MyApp
	{
		public static WebView browser { get; set; }
		public static Java.Lang.Object browserCallback { get; set; }
		/// <summary>
		/// There is one client for the whole app, so screens subscribe to its Loaded event through
		/// this field to hear when the browser's pages finish.
		/// </summary>
		public static readonly DorrerelWebViewClient webViewClient = new DorrerelWebViewClient();
		public static bool noInternet;

		/// <summary>
		/// Step of the checkout the app is at; FragmentProduct resets it to Step1 after an add.
		/// </summary>
		public static BasketSteps BasketStep = BasketSteps.Step1;
		/// <summary>
		/// Keyed by product id; FragmentProduct adds an entry only for an id that is not there yet.
		/// </summary>
		public static Dictionary<string, Product> basketProducts = new Dictionary<string, Product>();
		/// <summary>
		/// Each promo line counts as one item in the basket button's count.
		/// </summary>
		public static List<Product> basketPromo = new List<Product>();
		public static List<string> newPrices;

		public static string simpleOrderPrice = string.Empty;
		public static string ExpeditionPrice = string.Empty;
		public static string OrderPrice { get; set; }
		public static string DiscountCode = string.Empty;
		public static List<Model.ShoppingBasket.PriceInfo> PriceInfo;

		public static List<BasketAddress> Addresses;
		public static List<BasketSendMode> Modes;
		public static IEnumerable<string> ShopInfo;
		public static string ShopName;
		public static bool WrapOrder;
		public static string AppendMessage { get; set; }

		public static IEnumerable<string> SendAddress;
		public static List<string> ShippingAddress;
		public static string GiftCardId;
		public static string GiftReduceAmount;
		public static bool HasDorrerelCard;
		public static string[] EtantoText;
		public static bool PayWithEtanto;
		public static List<string> DorrerelCardMethods = new List<string>();

		public static OrderInfo OrderInfo;
		public static string OrderReference;
		public static DorrerelAddress UserAddress;
	}
}
