/*
 * Hosts one fragment container and swaps fragments into it. OnCreate picks a start fragment from
 * the intent's menu_id extra. ShowData maps navigation data to a product, product-list or category
 * fragment, and ShowBasketStep maps a basket step to its checkout fragment. Every later swap goes
 * on the back stack with slide animations and is committed allowing state loss. Key and back
 * presses are first offered to handlers that fragments attach through the KeyDown and BackPressed
 * events, and isBasketShow records that the basket flow is on screen.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Model.ShoppingBasket;

namespace pt.dorrerel.mobile
{
	[Activity]			
	public class BaseFragmentActivity : FragmentActivity
	{
		/// <summary>
		/// A null return means unhandled, so the base key handling runs; a non-null value is
		/// returned as the result.
		/// </summary>
		public delegate Boolean? KeyDownHandler (Keycode keyCode, KeyEvent e);
		private KeyDownHandler keyDownHandlers;
		/// <summary>
		/// Returning true consumes the back press.
		/// </summary>
		public delegate Boolean BackPressedHandler ();
		private BackPressedHandler backPressedHandlers;

		public Boolean isBasketShow { get; set;}

		public event KeyDownHandler KeyDown{
			add { keyDownHandlers += value; } 
			remove { keyDownHandlers -= value; }
		}

		public override bool OnKeyDown (Keycode keyCode, KeyEvent e){
			if (keyDownHandlers != null){
				// With several subscribers the delegate returns only the last handler's result, so
				// that one decides.
				Boolean? eventReturn = keyDownHandlers (keyCode, e);
				if(eventReturn != null)
					return (Boolean) eventReturn;
			}
			return base.OnKeyDown (keyCode, e);
		}
		public event BackPressedHandler BackPressed{
			add { backPressedHandlers += value; } 
			remove { backPressedHandlers -= value; }
		}
		public override void OnBackPressed ()
		{
			// As with key handlers, only the last subscriber's return value decides whether the
			// press is consumed.
			if (backPressedHandlers != null && backPressedHandlers ())
				return;
			// Back is ignored while there is no connection or the loader is on screen.
			if(MyApp.noInternet) return;
			if(MainActivity.loader.isVisible) return;
			// Leaving a refused payment empties the basket products and promos, clears the price
			// and restarts the flow at Step1.
			if (isBasketShow && MyApp.BasketStep == BasketSteps.PayNotAccepted) {
				MyApp.basketProducts.Clear ();
				MyApp.basketPromo.Clear ();
				MyApp.OrderPrice = string.Empty;
				MyApp.BasketStep = BasketSteps.Step1;
			}
			if (isBasketShow) {
				isBasketShow = false;
			} 
			base.OnBackPressed ();
			
		}
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			this.SetContentView (Resource.Layout.MainActivityHandheld);
			
			Android.Support.V4.App.Fragment frag = null;
			
			// menu_id defaults to 0; only 1 builds a start fragment, and any other value leaves
			// the container empty.
			var menuId = this.Intent.GetIntExtra ("menu_id", 0);
			switch (menuId)
			{
			case 1:
				frag = new FragmentCategory();
				
				//construir um bundle a enviar dentro do frag
				var bundleFrag = new Bundle ();
				//vai ser 0 pq é das categorias da root package
				bundleFrag.PutInt ("category_id", 0);
				bundleFrag.PutString ("category_title", "CATÁLOGO");
				//associar o bundle ao frag
				frag.Arguments = bundleFrag;
				
				break;
			}
			
			// Add our initial fragment
			if (frag == null)
				return;

			// Not added to the back stack, so back presses never pop the first fragment.
			SupportFragmentManager.BeginTransaction ()
				.Replace (Resource.Id.Fragment_Container, frag).Commit ();
		}
		
		/// <summary>
		/// Campaign screens choose by Type: 1 gives a product with LinkId, and 2 gives a product
		/// list or a category depending on IsLeaf. Other screens use Id parsed as a number.
		/// </summary>
		public void ShowData(NavigationArgs navigationArgs)
		{
			Android.Support.V4.App.Fragment nextFragment = null;
			var bundle                       = new Bundle ();
			var numericLink                  = 0;
			// TryParse leaves 0 when Id is not numeric, and the 0 then falls back to CategoryId:
			// Id "abc" with CategoryId 7 and IsLeaf gives products_id 7.
			int.TryParse(navigationArgs.Id, out numericLink);
			if(navigationArgs.ScreenType == (int)TypeOfCategory.Campaign)
			{
				switch(navigationArgs.Type)
				{
				case 1:
					nextFragment                 = new FragmentProduct ();
					bundle.PutString ("product_id", navigationArgs.LinkId.ToString());
					bundle.PutString ("product_title", navigationArgs.Title);
					break;
				case 2:
					if(navigationArgs.IsLeaf){
						nextFragment = new FragmentProducts ();
						bundle.PutInt ("products_id", navigationArgs.LinkId);
						bundle.PutString ("products_title", navigationArgs.Title);
					}
					else{
						nextFragment = new FragmentCategory ();
						bundle.PutInt ("category_id", navigationArgs.LinkId);
						bundle.PutString ("category_title", navigationArgs.Title);
					}
					break;
				}
			}else
			{
				if(numericLink == 0)
				{
					numericLink = navigationArgs.CategoryId;
				}
				if (navigationArgs.IsLeaf)
				{
					nextFragment = new FragmentProducts ();
					bundle.PutInt ("products_id", numericLink);
					bundle.PutString ("products_title", navigationArgs.Title);
				}
				else if(string.IsNullOrWhiteSpace(navigationArgs.ProductId) || navigationArgs.CategoryId>0)
				{
					if(navigationArgs.CategoryId>0){
						numericLink = navigationArgs.CategoryId;
					}
					
					nextFragment = new FragmentCategory ();
					bundle.PutInt ("category_id", numericLink);
					bundle.PutString ("category_title", navigationArgs.Title);
				}
				else
				{ 
					nextFragment = new FragmentProduct ();
					bundle.PutString ("product_id", navigationArgs.ProductId);
					bundle.PutString ("product_title", navigationArgs.Title);
				}
			}
			nextFragment.Arguments = bundle;
			//escreve por cima do frag q está no ecra
			SupportFragmentManager.BeginTransaction ().SetCustomAnimations (Resource.Animation.slide_left_enter, Resource.Animation.slide_left_exit, Resource.Animation.slide_right_enter, Resource.Animation.slide_right_exit).AddToBackStack (null)
				.Replace (Resource.Id.Fragment_Container, nextFragment).CommitAllowingStateLoss();
		}
		/// <summary>
		/// data is "type:id", for example "2:45", which opens the product list 45. Type "1" is a
		/// product and "3" a category.
		/// </summary>
		public void ShowData(string data, string title="")
		{
			//cria um array de 2 strings
			//numa está o tipo e noutra está o id
			var dataContent = data.Split(':');
			// Throws if data has no ':' or the part after it is not an integer.
			var linkId = Convert.ToInt32(dataContent[1]);
			
			Android.Support.V4.App.Fragment nextFragment = null;
			var bundle                       = new Bundle ();
			
			switch (dataContent[0])
			{
			case "1":
				nextFragment                 = new FragmentProduct ();
				bundle.PutString ("product_id", linkId.ToString());
				bundle.PutString ("product_title", title);
				break;
			case "2":
				nextFragment                 = new FragmentProducts ();
				bundle.PutInt ("products_id", linkId);
				bundle.PutString ("products_title", title);
				break;
			case "3":
				nextFragment                 = new FragmentCategory ();
				
				bundle.PutInt ("category_id", linkId);
				bundle.PutString ("category_title", title);
				break;
			}
			
			nextFragment.Arguments       = bundle;
			
			//escreve por cima do frag q está no ecra
			SupportFragmentManager.BeginTransaction ().SetCustomAnimations (Resource.Animation.slide_left_enter, Resource.Animation.slide_left_exit, Resource.Animation.slide_right_enter, Resource.Animation.slide_right_exit).AddToBackStack (null)
				.Replace (Resource.Id.Fragment_Container, nextFragment).CommitAllowingStateLoss();
			
		}
		/// <summary>
		/// The step is shown before the flag is set, so opening the basket pushes the step without
		/// popping the screen underneath.
		/// </summary>
		public void btnBasket_Click (object sender, EventArgs e) 
		{
			ShowBasketStep(MyApp.BasketStep);
			isBasketShow = true;
		}

		public void ShowBasketStep(BasketSteps step)
		{
			bool isPasOn = false;
			Android.Support.V4.App.Fragment nextFragment = null;
			switch (step)
			{
			case BasketSteps.Step1:
				nextFragment = new Step1Activity();
				break;
			case BasketSteps.Step2:
				nextFragment = new Step2Activity();
				break;
			case BasketSteps.Step3:
				nextFragment = new Step3Activity();
				break;
			case BasketSteps.Step4:
				nextFragment = new Step4Activity();
				break;
			case BasketSteps.NewAddress:
				nextFragment = new NewAddressActivity();
				break;			
			case BasketSteps.NewAccount:
				nextFragment = new NewAccountActivity();
				break;			
			case BasketSteps.ModTransfer:
				nextFragment = new TransferationPayActivity();
				break;			
			case BasketSteps.CCVPay:
				nextFragment = new CCVPayActivity();
				break;		
			case BasketSteps.PayAccepted:
				nextFragment = new PayAcceptedActivity();
				break;				
			case BasketSteps.PayNotAccepted:
				nextFragment = new PayNotAcceptedActivity();
				break;		
			case BasketSteps.BillingAddress:
				nextFragment = new BillingAddressActivity();
				break;	
			}
			
			nextFragment.Arguments = new Bundle ();
			// While the basket flow is shown, the current step's entry is popped first, so the new
			// step replaces it instead of stacking behind it.
			if (isBasketShow) {
				SupportFragmentManager.PopBackStack ();
				if(isPasOn)
					SupportFragmentManager.PopBackStack ();
			}
			SupportFragmentManager.BeginTransaction ().SetCustomAnimations (Resource.Animation.slide_left_enter, Resource.Animation.slide_left_exit, Resource.Animation.slide_right_enter, Resource.Animation.slide_right_exit).AddToBackStack (null)
				.Replace (Resource.Id.Fragment_Container, nextFragment).CommitAllowingStateLoss();
		}
	}
}
