/*
 * Shows the confirmation screen after a password recovery request and records it under its screen
 * name when created. Building its view also sets the basket step to Step2, the same value the
 * recovery form sets when its own view is destroyed.
 */
using Android.Views;
using Android.Widget;
using Com.Google.Analytics.Tracking.Android;
using Model.ShoppingBasket;

namespace pt.dorrerel.mobile
{
    public class RecPasswordSuccessActivity : BaseFragment
    {
        public RecPasswordSuccessActivity() : base("A MINHA CONTA", false, false){}

        protected override string ViewControllerName
        {
            get { return "Cesto de Compras: Recuperação de Palavra-Passe com Sucesso"; }
        }

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var tracker = GoogleAnalytics.GetInstance(Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(ViewControllerName);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle bundle)
        {
            var controller = inflater.Inflate(Resource.Layout.screen_basketemail2, null);

            MyApp.BasketStep = BasketSteps.Step2;
            
            return controller;
        }
    }
}
