using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Model;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Helpers of the screens (toasts, link texts, input checks, category icons, sort options),
	/// and the bridge to the shop's checkout pages in the hidden browser (Util.Checkout.cs).
	/// </summary>
	public static partial class Util
	{
		public static Toast CreateToast(Context ctx, string text, ToastLength length)
		{
			return Toast.MakeText(ctx, text ?? string.Empty, length);
		}

		/// <summary>
		/// Shows the text's links without underline: each link span is replaced by one that keeps
		/// its address, so a CustomLinkMovementMethod still finds its anchor.
		/// </summary>
		public static void RemoveUnderlines(SpannableString text)
		{
			if (text == null)
				return;
			foreach (URLSpan span in text.GetSpans(0, text.Length(), typeof(URLSpan)).Cast<URLSpan>())
			{
				int start = text.GetSpanStart(span), end = text.GetSpanEnd(span);
				text.RemoveSpan(span);
				text.SetSpan(new URLSpanNoUnderline(span.URL), start, end, SpanTypes.ExclusiveExclusive);
			}
		}

		private class URLSpanNoUnderline : URLSpan
		{
			public URLSpanNoUnderline(string url) : base(url)
			{
			}
		}

		public static bool IsAllDigits(string text)
		{
			return !string.IsNullOrEmpty(text) && text.All(char.IsDigit);
		}

		public static bool IsAllLetters(string text)
		{
			return !string.IsNullOrEmpty(text) && text.All(char.IsLetter);
		}

		/// <summary>
		/// A Portuguese tax number (NIF): nine digits, the first one of 1, 2, 3, 5, 6, 8 or 9, and
		/// a mod-11 check digit (11 minus the weighted sum's remainder, 0 when that is 10 or 11).
		/// </summary>
		public static bool IsValidContrib(string nif)
		{
			if (nif == null || nif.Length != 9 || !IsAllDigits(nif) || "1235689".IndexOf(nif[0]) < 0)
				return false;
			int sum = 0;
			for (int i = 0; i < 8; i++)
				sum += (nif[i] - '0') * (9 - i);
			int check = 11 - sum % 11;
			if (check >= 10)
				check = 0;
			return check == nif[8] - '0';
		}

		/// <summary>
		/// The icon of a root category of the catalogue.
		/// </summary>
		public static int IconByCategory(int categoryId)
		{
			switch (categoryId)
			{
			case 1:
				return Resource.Drawable.ico_livros;
			case 2:
				return Resource.Drawable.ico_musica;
			case 3:
				return Resource.Drawable.ico_informatica;
			default:
				return Resource.Drawable.ico_todasCategorias;
			}
		}

		/// <summary>
		/// The search's sort options, in groups; each value's id is the search's sort parameter.
		/// </summary>
		public static List<Filter> GetSorters()
		{
			return new List<Filter>
			{
				new Filter { Id = "price", Label = "Preço", Values = new List<Value>
				{
					new Value { Id = "price-asc", Label = "Mais baratos primeiro" },
					new Value { Id = "price-desc", Label = "Mais caros primeiro" }
				} },
				new Filter { Id = "title", Label = "Título", Values = new List<Value>
				{
					new Value { Id = "title-asc", Label = "De A a Z" },
					new Value { Id = "title-desc", Label = "De Z a A" }
				} },
				new Filter { Id = "date", Label = "Novidade", Values = new List<Value>
				{
					new Value { Id = "date-desc", Label = "Mais recentes primeiro" }
				} }
			};
		}
	}
}
