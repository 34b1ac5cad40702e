/*
 * Lists the products of one category in a grid with three display styles, and lets the user
 * favourite the category or open a product. OnCreate reads the category id and title from
 * Arguments, and OnCreateView builds the adapter and wires the grid and buttons. OnViewCreated
 * restores the saved style from the "data" preferences, and OnPause writes it back. The touch
 * animation is shared between OnTouch and DrawableState_Pressed: Down records the touched child
 * and an x offset, the grid's pressed event plays the press animation, and Up plays the release
 * animation only if a press was seen.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.Lib;
using Android.Support.V4.App;
using Com.Google.Analytics.Tracking.Android;
using Model;

namespace pt.dorrerel.mobile
{
	public class FragmentProducts : BaseFragment, View.IOnTouchListener
	{
		public const string PRODUCTS_ID_KEY = "products_id";
		public const string PRODUCTS_TITLE_KEY = "products_title";
		public const string VIEW_TYPE_PROPERTY = "view_type";

		/// <summary>
		/// Read from Arguments in OnCreate; used by the adapter and, as a string, as the favourite
		/// key.
		/// </summary>
		int categoryId;
		/// <summary>
		/// Set on Down; DrawableState_Pressed animates only after it is true.
		/// </summary>
		bool isTouchDown;
		ProductListAdapter adapter;
		CustomGridView dataGrid;
		/// <summary>
		/// Set by DrawableState_Pressed and cleared on Up; Up animates only while it is true.
		/// </summary>
		bool isPressed;
		/// <summary>
		/// The grid child under the finger at Down; cleared on every Up.
		/// </summary>
		View currentSelectedView;
		/// <summary>
		/// 0, 1 or 2, cycled by ChangeTableStyle and persisted under VIEW_TYPE_PROPERTY.
		/// </summary>
		int viewType = 0;
		View view;	// Guardar a view aqui porque eventualmente precisamos desta
		/// <summary>
		/// X offset of the touch inside the selected child, passed to both animations.
		/// </summary>
		float lastTouchPoint;	// Guarda a ultima posicao do toque

		/// <summary>
		/// The title starts empty and is filled from Arguments in OnCreate.
		/// </summary>
		public FragmentProducts() : base(string.Empty, true, true) { }

		protected override string ViewControllerName {
			get { 
				return "Listagem de Produtos";
			}
		}

		public override void OnCreate (Bundle savedInstanceState) {
			base.OnCreate(savedInstanceState);

			// Arguments must be set before creation; a missing id reads as 0.
			categoryId = Arguments.GetInt(PRODUCTS_ID_KEY);
			title = Arguments.GetString(PRODUCTS_TITLE_KEY);
			
			ITracker myTracker = GoogleAnalytics
					.GetInstance(Activity)
					.GetTracker("UA-00000000-0");
			myTracker.TrackView(ViewControllerName);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle bundle) {
			// Kept in a field because Data_Loaded looks up the loading indicator in it later.
			view = inflater.Inflate(Resource.Layout.fragment_products, null);

			adapter = new ProductListAdapter(Activity, categoryId);
			adapter.DataLoaded += Data_Loaded;

			dataGrid = view.FindViewById<CustomGridView>(Resource.Id.shopList);
			dataGrid.DrawableStatePressed += DrawableState_Pressed;
			dataGrid.ItemClick += Item_Click;
			dataGrid.Adapter = adapter;
			// OnTouch returns false, so the grid still handles clicks and pressed state itself.
			dataGrid.SetOnTouchListener(this);	// Registo para evento de Touch da lista

			dataGrid.EmptyView = view.FindViewById(Android.Resource.Id.Empty);

			ImageButton btnGrid = view.FindViewById<ImageButton>(Resource.Id.btnGrid);
			btnGrid.Click += (sender, e) => {
				ChangeTableStyle();
			};

			FavoriteButton btnFavorite = view.FindViewById<FavoriteButton>(Resource.Id.btnFavorite);
			btnFavorite.CanAnimate = false;
			// Starts selected when this category id is already stored as a LeafCategory favourite.
			btnFavorite.Selected = FavoriteData.SharedInstance.Contains(categoryId.ToString(), FavoriteType.LeafCategory);
			btnFavorite.CanAnimate = true;
			btnFavorite.Click += btnFavorite_Click;

			return view;
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState) {
			base.OnViewCreated(view, savedInstanceState);

			ISharedPreferences preferences = Activity.GetSharedPreferences("data", FileCreationMode.Private);
			// Called here and not in OnCreateView, because ChangeTableStyle uses the View
			// property, which is only set once OnCreateView has returned. With no saved value it
			// starts at 0.
			ChangeTableStyle(preferences.GetInt(VIEW_TYPE_PROPERTY, 0));
		}

		public override void OnPause () {
			base.OnPause();

			ISharedPreferences preferences = Activity.GetSharedPreferences("data", FileCreationMode.Private);
			ISharedPreferencesEditor editor = preferences.Edit();
			editor.PutInt(VIEW_TYPE_PROPERTY, viewType);
			// Commit writes synchronously, so the style survives the fragment being destroyed
			// after the pause.
			editor.Commit();
		}

		public override void OnDestroyView () {
			base.OnDestroyView();
			dataGrid.DrawableStatePressed -= DrawableState_Pressed;
			dataGrid.ItemClick -= Item_Click;

			ImageButton btnGrid = View.FindViewById<ImageButton>(Resource.Id.btnGrid);
			ImageButton btnFavorite = View.FindViewById<ImageButton>(Resource.Id.btnFavorite);
			btnFavorite.Click -= btnFavorite_Click;
		}

		/**
		 * Evento de Touch para Animação de Item
		 */
		public bool OnTouch (View v, MotionEvent e) {
			// The listener is registered only on dataGrid, so the cast holds.
			GridView touchViewGroup = (GridView) v;
			switch(e.Action) {
				case MotionEventActions.Down:
					isTouchDown = true;
					
					Android.Graphics.Rect rect = new Android.Graphics.Rect ();
					int childCount = touchViewGroup.ChildCount;
					int[] listViewCoords = new int [2];
					touchViewGroup.GetLocationOnScreen(listViewCoords); //getLocationOnScreen returns the views position relative to the whole screen (where as getLocationInWindow returns position relative to current screen)

					// Raw coordinates minus the grid's screen position give grid coordinates,
					// matching the children's hit rects. For example, a grid at screen y 200 and
					// RawY 650 gives y 450.
					int x = (int) e.RawX - listViewCoords [0]; //e.getRawX and e.getRawY are the coordinates of the motion event relative to whole screen
					int y = (int) e.RawY - listViewCoords [1];
					View child;
					for(int i=0; i<childCount; i++) {
						child = touchViewGroup.GetChildAt(i);
						child.GetHitRect(rect);	//Hit rectangle in parent's coordinates
						if(rect.Contains(x, y)) {
							currentSelectedView = child;	
							// With at most two columns, this yields x inside the child. For width
							// 500: X 300 gives -200 + 500 = 300, and X 700 gives 200.
							lastTouchPoint = e.GetX() - currentSelectedView.Width;
							if(lastTouchPoint < 0) { lastTouchPoint += currentSelectedView.Width; }
							break;
						}
					}
 
					System.Console.WriteLine("Down Event");
				break;
				case MotionEventActions.Up:
					// With no pressed event since Down, the selection is dropped without
					// animating.
					if(!isPressed) { 
						currentSelectedView = null;
						return false;
					}

					isPressed = false;
					if(currentSelectedView != null) {
						ListAnimation anim = new ListAnimation(Activity, true, lastTouchPoint, currentSelectedView.Width, currentSelectedView.Height);
						anim.Duration = 200;
						anim.FillAfter = true;
						currentSelectedView.StartAnimation(anim);
					}
					currentSelectedView = null;
					System.Console.WriteLine("Up event");
				break;
			}
			// Every action returns false so the grid keeps processing touches; other actions are
			// ignored here.
			return false;
		}

		/**
		 * Alterar o estilo da Vista
		 * Types: 0 = Detalhada;	1 = Lista;	2 = Grid
		 */ 
		void ChangeTableStyle(int val = -1) {
			// With no argument the style cycles 0→1→2→0; an explicit value is used as given.
			if(val == -1) {
				viewType ++;
				if(viewType > 2) {
					viewType = 0;
				}
			} else {
				viewType = val;
			}

			// Only style 2 uses two columns; styles 0 and 1 use one.
			if(viewType == 2) {	// Na grid queremos 2 colunas
				dataGrid.SetNumColumns(2);
			} else {
				dataGrid.SetNumColumns(1);
			}

			// The adapter is invalidated before ShowType changes and then notified, so the grid
			// rebinds every cell in the new style.
			adapter.NotifyDataSetInvalidated();
			adapter.ShowType = viewType;
			adapter.NotifyDataSetChanged();

			ImageButton btnGrid = View.FindViewById<ImageButton>(Resource.Id.btnGrid);
			// Values outside 0–2 leave the icon unchanged.
			if(viewType == 0) {
				btnGrid.SetImageResource(Resource.Drawable.grid1);
			} else if(viewType == 1) {
				btnGrid.SetImageResource(Resource.Drawable.grid3);
			} else if(viewType == 2) {
				btnGrid.SetImageResource(Resource.Drawable.grid2);
			}
		}

		void DrawableState_Pressed (object sender, EventArgs e) {
			// Marked pressed even without a Down, so that the following Up still plays the release
			// animation.
			isPressed = true;

			if(!isTouchDown) { 
				return; 
			}

			if(currentSelectedView != null) {
				ListAnimation anim = new ListAnimation(Activity, false, lastTouchPoint, currentSelectedView.Width, currentSelectedView.Height);
				anim.Duration = 200;
				anim.FillAfter = true;
				currentSelectedView.StartAnimation(anim);
			}
		}

		void Data_Loaded (object sender, EventArgs e) {
			// Uses the stored view field and hides the loading indicator once the adapter reports
			// its data.
			View loading = view.FindViewById(Resource.Id.viewProductLoading);
			loading.Visibility = ViewStates.Gone;
		}

		void Item_Click (object sender, AdapterView.ItemClickEventArgs e)
        {
            FragmentProduct productInfo = new FragmentProduct();
            Bundle bundle = new Bundle();
            // The grid's item id is passed as a string, and the title is left empty.
            bundle.PutString(FragmentProduct.PRODUCT_ID_KEY, e.Id.ToString());
            bundle.PutString(FragmentProduct.PRODUCT_TITLE_KEY, string.Empty);
            productInfo.Arguments = bundle;
            // Back pops this transaction, and the last two animations play in reverse on return.
            // CommitAllowingStateLoss lets the commit go through even after state has been saved.
            Activity.SupportFragmentManager.BeginTransaction()
                .SetCustomAnimations(Resource.Animation.slide_in_right, 
                                    Resource.Animation.slide_out_left,
                                    Resource.Animation.slide_in_left,
                                    Resource.Animation.slide_out_right)
                .AddToBackStack(null)
                .Replace(Resource.Id.container, productInfo)
                .CommitAllowingStateLoss();
        }

		void btnFavorite_Click (object sender, EventArgs e) {
			string id = categoryId.ToString();
			// Toggles the favourite. An existing entry is removed; otherwise one is stored under
			// the id and LeafCategory with the title from Arguments.
			bool isFavorite = FavoriteData.SharedInstance.Contains(id, FavoriteType.LeafCategory);
			if(isFavorite) {
				FavoriteData.SharedInstance.TryRemove(id, FavoriteType.LeafCategory);
			} else {
				FavoriteData.SharedInstance[categoryId.ToString(), FavoriteType.LeafCategory] = new Favorite() { 
                    ID = categoryId.ToString(),
					Title = title,
					Type = FavoriteType.LeafCategory
				};
			}

			ImageButton btn = (ImageButton) sender;
			// The button shows the new state, which is the opposite of the state before the click.
			btn.Selected = !isFavorite;
		}
	}
}
