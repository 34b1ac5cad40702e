/*
 * Shows the user's notification settings: a checkbox for receiving notifications and a list of
 * categories to choose from. The saved choices are read from the private "data" preferences when
 * the view is built. The category list is fetched asynchronously once the view exists, and the
 * loader started in OnViewCreated is stopped however that load ends. OnPause writes the choices
 * back to the same preferences. When the device has a push registration id, OnPause also sends
 * them to the server in a single request path.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Model;
using Android.Net.Wifi;
using System.Net;
using pt.dorrerel.mobile.notifMA;
using System.IO;
using Utilities;
using Model.LogicResponses;
using Logic.DataLoaders;

namespace pt.dorrerel.mobile
{
    public class DorrerelParaMimFragment : BaseFragment
    {
        /// <summary>
        /// These are keys in the "data" preferences. OnCreateView reads them and OnPause writes
        /// them, so both must keep using these names.
        /// </summary>
        public const string receiveNotifProp = "ReceiveNotifications";
        public const string notifSelectedCatProp = "NotificationCategories";

        /// <summary>
        /// receiveNotif stays false when the key was never saved. notifCategories then stays null,
        /// and HandleLoadedCategoryList passes null to the adapter instead of a selection.
        /// </summary>
        bool receiveNotif;
        List<int> notifCategories;

        CategoriesDataLoader categoryData;

        public DorrerelParaMimFragment()
            : base("DORREREL PARA MIM", true, true)
        {
            categoryData = new CategoriesDataLoader();
        }

        protected override string ViewControllerName
        {
            get { return "Preferências de Utilizador"; }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var tracker = Com.Google.Analytics.Tracking.Android.GoogleAnalytics.GetInstance(Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(ViewControllerName);
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle bundle)
        {
            var settings = Activity.GetSharedPreferences("data", FileCreationMode.Private);
            if (settings.Contains(receiveNotifProp))
            {
                receiveNotif = settings.GetBoolean(receiveNotifProp, false);
            }

            if (settings.Contains(notifSelectedCatProp))
            {
                notifCategories = new List<int>();

                // Ids are stored as one string, each followed by ';', as OnPause writes them. For
                // "3;7;" Split yields "3", "7" and a trailing "", which the check below skips,
                // giving [3, 7]. A piece that is not a number makes Convert.ToInt32 throw.
                string[] selectedCats = settings.GetString(notifSelectedCatProp, string.Empty).Split(';');
                foreach (var cat in selectedCats)
                {
                    if (!cat.Equals(string.Empty))
                    {
                        notifCategories.Add(Convert.ToInt32(cat));
                    }
                    
                }
            }

            var view = inflater.Inflate(Resource.Layout.dorrerelParaMim, null);
            var checkbox = view.FindViewById<CheckBox>(Resource.Id.checkBoxReceiveNotif);
            // The saved value is set before the handler is attached, so setting it here does not
            // run chkReceiveNotif_CheckedChange.
            checkbox.Checked = receiveNotif;
            checkbox.CheckedChange += chkReceiveNotif_CheckedChange;
            
            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Started here, the loader is stopped in LoadCategories on failure or in
            // HandleLoadedCategoryList on success.
            MainActivity.loader.Start(string.Empty);

            LoadCategories();
        }

        #region Load Categories List

        /// <summary>
        /// A failed load, or one that ends after the view is gone, only stops the loader.
        /// </summary>
        private async void LoadCategories()
        {
            WebserviceResponse<CategoryResponse> result = await categoryData.LoadCategoryList(0);

            if (result.Success && View != null)
                HandleLoadedCategoryList(result.Data);
            else
                MainActivity.loader.Stop();
        }

        private void HandleLoadedCategoryList(CategoryResponse result)
        {
            Activity.RunOnUiThread(() =>
            {
                
                var categoryList = View.FindViewById<ListView>(Android.Resource.Id.List);
                categoryList.ItemClick += Item_Click;

                // The list gets a fixed height of ToDPs(60) per category, so five categories make
                // it five times that value tall.
                var param = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, result.categories.Count * 60.ToDPs(Activity));
                categoryList.LayoutParameters = param;


                if (notifCategories == null)
                {
                    categoryList.Adapter = new NotificationCategoriesListAdapter(Activity, result.categories, null);
                }
                else
                {
                    // The adapter gets its own copy of the saved ids, so changes it makes to that
                    // list leave notifCategories as it was.
                    categoryList.Adapter = new NotificationCategoriesListAdapter(Activity, result.categories, new List<int>(notifCategories));
                }


                MainActivity.loader.Stop();
            });
        }

        #endregion

        public override void OnPause()
        {
            base.OnPause();

            var list = View.FindViewById<ListView>(Android.Resource.Id.List);

            var pref = 1;
            var x = string.Empty;
            // GetCheckItemIds gives the adapter ids of the checked rows. They are joined in the
            // same "id;" form that OnCreateView parses, so ids 3 and 7 give "3;7;", and no checked
            // rows give an empty string.
            long[] i = list.GetCheckItemIds();

            foreach (var id in i)
            {
                x += id + ";";
            }

            // Both preferences are committed before the network step, so the local choices are
            // kept even when the request below is skipped.
            var editor = Activity.GetSharedPreferences("data", FileCreationMode.Private).Edit();
            editor.PutString(notifSelectedCatProp, x);
            editor.PutBoolean(receiveNotifProp, receiveNotif);
            editor.Commit();

            if (!receiveNotif)
            {
                pref = 0;
            }

            // Only a device with a non-empty push registration id reports its choices to the
            // server.
            if (!GcmClient.GetRegistrationId(Activity).Equals(string.Empty))
            {
                var wifiManager = (WifiManager)Activity.GetSystemService(Context.WifiService);
                // The Wi-Fi MAC address, without colons, becomes part of the request path. With
                // Wi-Fi off there is none to name the device by, and nothing is sent.
                var address = wifiManager.ConnectionInfo.MacAddress;
                if (address == null)
                    return;

                // With registration id "abc", notifications on, and ids 3 and 7, this gives
                // "/PDEVTK=abc;NOT=True;DEV=android;CATS={3;7;};", since bool.ToString writes True
                // or False.
                var parameters = "/PDEVTK=" + GcmClient.GetRegistrationId(Activity) + ";NOT=" + receiveNotif.ToString() + ";DEV=android;CATS={" + x + "};";

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Constants.UrlServices + "userpref/save/" + address.Replace(":", string.Empty) + parameters);
                // Fire and forget: the response is closed as soon as it comes, and a failure is
                // ignored.
                request.BeginGetResponse(ar => { try { request.EndGetResponse(ar).Close(); } catch (WebException) { } }, null);
            }
        }

        public override void OnDestroyView()
        {
            // Detaches the handlers attached in OnCreateView and HandleLoadedCategoryList from the
            // views being discarded.
            base.OnDestroyView();

            var checkbox = View.FindViewById<CheckBox>(Resource.Id.checkBoxReceiveNotif);
            checkbox.CheckedChange -= chkReceiveNotif_CheckedChange;

            var categoryList = View.FindViewById<ListView>(Android.Resource.Id.List);
            categoryList.ItemClick -= Item_Click;
        }
        


        /// <summary>
        /// A row click sets the list's checked state for that position to the opposite of what the
        /// row's checkbox now shows. That checked state is what GetCheckItemIds reads in OnPause.
        /// </summary>
        private void Item_Click(object sender, AdapterView.ItemClickEventArgs e)
        {
            var checkbox = e.View.FindViewById<CheckBox>(Resource.Id.checkBoxNotificationEnabled);
            ((ListView)sender).SetItemChecked(e.Position, !checkbox.Checked);
        }

        private void chkReceiveNotif_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            receiveNotif = e.IsChecked;
        }
    }

}
