/*
 * Shows a Dutch information page about bipolar disorder in a WebView. OnCreate lets
 * ActivityTemplate.setActivity set the layout and header title first, then builds the whole page
 * as one HTML string in a StringBuilder and hands it to the WebView in one call. The page is a
 * fixed run of h1 sections, each followed by plain text, with <br><br> marking paragraph breaks
 * inside a section.
 */
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Graphics;

namespace ManieCheck {
	[Activity (Label = "ActivityBiPo", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ActivityBiPo : ActivityTemplate {

		/// <summary>
		/// Assigned once in OnCreate and used only there to show the built page.
		/// </summary>
		private WebView wbvBiPo;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			// This must run before FindViewById, because setActivity is where SetContentView
			// happens; before it, FindViewById finds no view and returns null.
			setActivity (Resource.Layout.ActivityBiPo, "Manisch-depressief");			

			wbvBiPo = FindViewById<WebView> (Resource.Id.wbvBipo);

			// The HTML is built in code, with accented letters written as entities such as &euml;,
			// so the text does not depend on how LoadData decodes the charset.
			StringBuilder htmlString = new StringBuilder();
			
			// The body is opened here and closed, with the div, at the final Append, so every
			// section in between sits inside the same styled div.
			htmlString.Append ("<html><body style='background-color: transparent; text-align: left'>");
			// This one rule styles every h1 heading appended below, so a heading colour or size
			// change belongs here rather than on each heading.
			htmlString.Append ("<style type='text/css'>H1 {color:#0078AD;font-size:13pt;}</style>");
			// Body text colour and size are set once on this wrapping div and inherited by all
			// sections and the list.
			htmlString.Append ("<div style='color: #505050; font-size: 11dp;'>");
			htmlString.Append ("<h1>Wat is een manisch-depressieve stoornis?</h1>");
			// A section's paragraphs are separated with <br><br>, but the last paragraph before a
			// heading has none, since the h1 block already starts on a new line.
			htmlString.Append ("Bij een manisch-depressieve stoornis, ook bekend als bipolaire stoornis, wisselt uw stemming sterk tussen twee extremen. De sombere periode heet een depressie, de periode dat u heel uitgelaten of prikkelbaar bent, heet een manie of hypomanie. Hypomanie is een lichte vorm van manie waarbij wel de verschijnselen van manie aanwezig zijn, maar de problemen die erdoor ontstaan minder groot zijn.<br><br>");
			htmlString.Append ("<h1>Klachten</h1>");
			htmlString.Append ("Bij een manische periode of hypomanie kunt u zich extreem uitgelaten voelen en overdreven vrolijk zijn. U heeft minder behoefte aan slaap, kunt vaak niet stilzitten, uw denken gaat makkelijker en sneller, u zit vol met plannen en idee&euml;n, en u kunt het het gevoel hebben dat u alles aankunt. Sommige mensen zijn echter vooral prikkelbaar en ongeduldig,  maken ruzie en doen impulsief dingen zonder rekening te houden met de gevolgen. Tijdens een depressie bent u somber, lusteloos, moe en heeft u nergens zin in. Alles kost teveel energie en u zegt het liefst afspraken af. <br><br>");
			htmlString.Append ("De klachten tijdens een manie of depressie verschillen per persoon. Sommige mensen hebben vooral last van depressies, anderen meer van manie&euml;n. Bij veel mensen zijn er tussendoor periodes waarin de stemming normaal is. Ook wanneer er alleen sprake is van manische of hypomane periodes, zonder depressies, noem je dat een manisch depressieve stoornis.");
			htmlString.Append ("<h1>Oorzaken</h1>");
			// &#37; is the percent sign, written as an entity like the accented letters.
			htmlString.Append ("Onderzoek laat zien dat 2&#37; van de Nederlanders een manisch-depressieve stoornis heeft. Er zijn helaas veel mensen met een manisch depressieve stoornis die niet de juiste behandeling krijgen, of helemaal geen behandeling krijgen, omdat de manische perioden niet altijd worden herkend. De aandoening komt iets meer voor bij vrouwen dan bij mannen, maar het ontloopt elkaar niet veel. De manisch depressieve stoornis komt vaker voor bij familie van bipolaire pati&euml;nten. <br><br>");
			// &#39; is an apostrophe, so it cannot end a single-quoted attribute in this markup.
			htmlString.Append ("De manisch-depressieve stoornis wordt veroorzaakt door een combinatie van erfelijkheid en omgevingsfactoren. Als een ouder deze stoornis heeft, is de kans 10 tot 20 procent dat het kind ook last krijgt van de aandoening. Welke genen hiervoor precies verantwoordelijk zijn is nog niet bekend. Trauma&#39;s uit uw jeugd verhogen de kans op een bipolaire stoornis. Ook loopt u meer risico bij het gebruik van (soft)drugs.");
			// Each section follows the same pattern: one h1 Append, then one Append per paragraph,
			// so a new section is added by copying that pair in the wanted position.
			htmlString.Append ("<h1>Gevolgen</h1>");
			htmlString.Append ("De extreme wisselingen in uw stemming kunnen zorgen voor een flinke verstoring van uw functioneren thuis of op uw werk. Tijdens een manie wordt u vaak niet begrepen door anderen, omdat u op dat moment heel ander gedrag laat zien dan men van u gewend is. U geeft bijvoorbeeld ineens heel veel geld uit of u bent zo druk dat u niet meer kunt ophouden met praten.<br><br>");
			htmlString.Append ("Tijdens de depressie trekt u zich juist weer terug en gaat u liever niet de deur uit om dingen te ondernemen. Hierdoor kunnen relaties schade oplopen en ook werk en studie kunnen eronder lijden. Een depressie kan ook uitmonden in lichamelijke klachten, zoals een verminderde of juist toegenomen eetlust, slaapproblemen en weinig energie.<br><br>");
			htmlString.Append ("De stoornis gaat helaas niet vanzelf over, maar met de juiste medicijnen en gespecialiseerde coaching kunt u ervoor zorgen dat uw stemming weer stabiel wordt en helpen nieuwe periodes te voorkomen. Betrek uw directe omgeving, bijvoorbeeld uw partner, bij de behandeling door bijvoorbeeld nu en dan samen naar uw behandelaar te gaan.");
			htmlString.Append ("<h1>Behandeling</h1>");
			htmlString.Append ("De behandeling van een manisch depressieve stoornis is complexer dan die van andere psychische klachten. In Nederland is daarom afgesproken dat patienten met een manisch-depressieve stoornis worden behandeld op een polikliniek die daarin gespecialiseerd is. Bij Zorggroep Noordhaven kunt u daarvoor terecht in Leeuwarden, Sneek, Heerenveen, Drachten en Dokkum. Uw huisarts kan meer informatie geven over de manisch-depressieve stoornis en eventueel.");
			htmlString.Append ("Geen mens is gelijk en elke manische depressie is weer anders. Vandaar dat Zorggroep Noordhaven een breed aanbod heeft dat aansluit bij elk individu. Uw behandelaar overlegt met u welke behandeling bij u past. De behandeling bestaat meestal uit &eacute;&eacute;n van de onderstaande onderdelen:<br><br>");
			// List items are written without </li>; HTML closes each item at the next <li> or at
			// </ul>.
			htmlString.Append ("<ul>");
			htmlString.Append ("  <li>Medicatie.");
			htmlString.Append ("  <li>Gespecialiseerde coaching waardoor u beter kunt omgaan met manisch depressiviteit en de gevolgen ervan en leert omgaan met factoren die uw problemen kunnen be&iuml;nvloeden.");
			htmlString.Append ("  <li>Gespreksbehandeling waardoor u sneller herstelt van depressieve periodes en die helpt nieuwe te voorkomen.");	
			htmlString.Append ("  <li>Hulp bij het aanpakken van de gevolgen van depressieve of manisch periodes.");		
			htmlString.Append ("  <li>Hulp om zo goed mogelijk (thuis) te kunnen functioneren.");
			htmlString.Append ("</ul>");
			htmlString.Append ("");
			htmlString.Append ("<h1>Kosten</h1>");
			htmlString.Append ("Psychische hulpverlening valt onder de basisverzekering voor ziektekosten. De kosten worden daaruit vergoed. Wel kan een eigen risico in rekening worden gebracht. In uw verzekeringspolis vindt u hierover meer informatie.");
			htmlString.Append ("<h1>Meer informatie</h1>");
			// The http and mailto links are plain anchors; what a tap does is left to the
			// WebView's default link handling.
			htmlString.Append ("Voor vragen of meer informatie kunt u terecht bij uw huisarts of een locatie van Zorggroep Noordhaven bij u in de buurt. Kijk voor meer informatie op <a href='http://www.noordhaven.example'>www.noordhaven.example</a> of stel uw vraag via <a href='mailto:info@noordhaven.example'>info@noordhaven.example</a>");
			htmlString.Append ("</div></body></html>");			
			
			// The transparent view and body let the layout's background show behind the text. The
			// page is loaded as markup, not as a data: address, where a '#' (as in the colours)
			// would end it.
			wbvBiPo.SetBackgroundColor (Color.Transparent);	
			// With a null base URL the page has no origin, so only absolute links such as the http
			// and mailto ones above can resolve; the charset argument tells WebView how to read
			// the string's bytes.
			wbvBiPo.LoadDataWithBaseURL (null, htmlString.ToString (), "text/html", "UTF-8", null); 
		}

	}
}
