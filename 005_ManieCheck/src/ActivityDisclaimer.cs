/*
 * Shows a fixed Dutch disclaimer text in a WebView. OnCreate sets layout and header through
 * ActivityTemplate.setActivity, builds a short HTML page in a StringBuilder and loads it in one
 * call. ActivityInformatie opens this screen.
 */
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Stream = System.IO.Stream;
using Android.Graphics;


namespace ManieCheck {
	[Activity (Label = "Activity Disclaimer", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ActivityDisclaimer : ActivityTemplate {

		private WebView disclaimer;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			// Must precede FindViewById, since the content view is set inside setActivity.
			setActivity (Resource.Layout.ActivityDisclaimer, "Disclaimer MedDossier");
			
			disclaimer = FindViewById<WebView> (Resource.Id.wbDisclaimer);
			
			StringBuilder htmlString = new StringBuilder();			
			
			// The body and div opened here are closed by the last Append, so all paragraphs share
			// the grey 12-unit text style.
			htmlString.Append ("<html><body style='background-color: transparent; text-align: left'>");
			htmlString.Append ("<div style='color: #505050; font-size: 12dp;'>");		
			htmlString.Append ("De informatie in deze applicatie wordt met de grootst mogelijke zorgvuldigheid samengesteld, maar kan desondanks onvolkomenheden bevatten. Daarom kunnen er geen rechten aan worden ontleend. Zorggroep Noordhaven kan niet aansprakelijk worden gesteld voor schade als gevolg van gebruik van de informatie. <br><br>");
			htmlString.Append ("De ManieCheck-zelftest is ontwikkeld op basis van de Nederlandse vertaling van de Mood Disorder Questionnaire (MDQ-NL) met toestemming van de auteurs A.B. Jansen & C.D. de Vries.<br><br>");
			// The tel: link lets a tap hand the number to a dialer, and the mailto: link to an
			// email app, through the WebView's link handling.
			htmlString.Append ("Als u onjuistheden aantreft in deze applicatie, dan vragen wij u ons deze te melden. U kunt contact opnemen met de afdeling Communicatie van Zorggroep Noordhaven via <a href='mailto:pr@noordhaven.example'>pr@noordhaven.example</a> of <a href='tel:0123456789'>012-3456789</a>.");
			htmlString.Append ("</div></body></html>");	

			// Without a transparent view background the WebView paints its default white behind
			// the page. The page is loaded as markup, not as a data: address, where a '#' (as in
			// the colour) would end it.
			disclaimer.SetBackgroundColor (Color.Transparent);			
			// A null base URL gives the page no origin, so only the absolute mailto and tel links
			// above can resolve.
			disclaimer.LoadDataWithBaseURL (null, htmlString.ToString (), "text/html", "UTF-8", null);	
			
		}
	}
}
