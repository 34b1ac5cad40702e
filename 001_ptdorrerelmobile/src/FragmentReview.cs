/*
 * Shows a product's text reviews as labelled blocks inside a padded scroll view. The constructor
 * stores the list, and OnCreate records a screen view with Google Analytics. OnCreateView builds a
 * vertical LinearLayout with one item_review per review, passes label and text through
 * CleanHTMLFromText, and appends the scroll view to the inflated fragment_booksummary root.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using Android.OS;
using Android.Support.Lib;
using Android.Views;
using Android.Widget;

using Com.Google.Analytics.Tracking.Android;

using Model;

namespace pt.dorrerel.mobile
{
    class FragmentReview : BaseFragment
    {
        /// <summary>
        /// Read only in OnCreateView; a null list would throw in the foreach.
        /// </summary>
        private List<InternalReviews> reviews;

        public FragmentReview(List<InternalReviews> reviews) :
            base("Outras informações", false, false)
        {
            this.reviews = reviews;
        }

        protected override string ViewControllerName
        {
            get
            {
                return "Especificações de Produto";
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_booksummary, null);

            ScrollView scrollView = new ScrollView(Activity);
            int padding = Extensions.ToDPs(10, Activity);
            scrollView.SetPadding(padding, padding, padding, padding);

            // Together with the clip setting below, content scrolls under the padding and the
            // scrollbar sits at the outer edge.
            scrollView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            scrollView.SetClipToPadding(false);
            scrollView.SetFadingEdgeLength(0);

            LinearLayout linearLayout = new LinearLayout(Activity);
            linearLayout.Orientation = Orientation.Vertical;
            scrollView.AddView(linearLayout);

            foreach (InternalReviews internalReview in reviews)
            {
                View reviewView = inflater.Inflate(Resource.Layout.item_review, null);
                TextView label = reviewView.FindViewById<TextView>(Resource.Id.label);
                label.Text = CleanHTMLFromText(internalReview.IntReviewTypeLabel);

                TextView review = reviewView.FindViewById<TextView>(Resource.Id.review);
                review.Text = CleanHTMLFromText(internalReview.IntReviewText);

                linearLayout.AddView(reviewView);
            }
            (view as ViewGroup).AddView(scrollView);
            return view;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ITracker myTracker = GoogleAnalytics
                    .GetInstance(Activity)
                    .GetTracker("UA-00000000-0");
            myTracker.TrackView(ViewControllerName);
        }
        
        private string CleanHTMLFromText(string textWithHTML)
        {
            // Known French labels, compared case-insensitively, map to fixed Portuguese text. The
            // third maps to empty, so that label shows no text.
            if (textWithHTML.Equals("Résumé", StringComparison.CurrentCultureIgnoreCase))
            {
                return "Resumo";
            }
            else if (textWithHTML.Equals("Avis éditeur", StringComparison.CurrentCultureIgnoreCase))
            {
                return "Notas do editor";
            }
            else if (textWithHTML.Equals("Avis de dorrerel", StringComparison.CurrentCultureIgnoreCase))
            {
                return string.Empty;
            }

            Regex bad = new Regex("[<]{1}.+?[>]{1}");
            Regex regexReduce = new Regex("\n{2,}");
            // Only these two spellings become line breaks; other forms such as <br/> are removed
            // by the tag regex without a break.
            textWithHTML = textWithHTML.Replace("<BR>", "\n");
            textWithHTML = textWithHTML.Replace("<br>", "\n");
            textWithHTML = textWithHTML.Replace("&nbsp;", " ");
            // The lazy pattern removes each <...> on a single line, since '.' does not match a
            // newline.
            textWithHTML = bad.Replace(textWithHTML, string.Empty);
            // For example, "A<br><br><b>B</b>&nbsp;C" becomes "A\n\nB C" and then "A\nB C".
            textWithHTML = regexReduce.Replace(textWithHTML, "\n");
            return textWithHTML;
        }

        public static string RemoveSpecialCharacters(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                // Keeps ASCII digits and letters, code points 192 to 382, and the characters . _ "
                // ' and space. For example, "Olá, mundo!" becomes "Olá mundo".
                if (c >= '0' && c <= '9' || c >= 'A' && c <= 'Z' || c >= 'a' && c <= 'z' || c >= 192 && c <= 382 || c == '.' || c == '_' || c == '"' || c == '\'' || c == ' ')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
