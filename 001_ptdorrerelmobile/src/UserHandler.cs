using Android.App;
using Android.Content;
using Model;

namespace DORREREL
{
	/// <summary>
	/// The user's data that the app keeps on the device (the social account it signed in with),
	/// or the anonymous user when there is none.
	/// </summary>
	public static class UserHandler
	{
		public static InternalUserData GetMyDataFromInternalStorage()
		{
			ISharedPreferences prefs = Application.Context.GetSharedPreferences("user-shared-prefs", FileCreationMode.Private);
			string id = prefs.GetString(pt.dorrerel.mobile.FragmentHome.USER_FB_ID_PREF, null);
			if (string.IsNullOrEmpty(id) || id == "0")
				return Utilities.Constants.Social.Facebook.DefaultAnonimUser;
			return new InternalUserData { UserId = id, Username = prefs.GetString(pt.dorrerel.mobile.FragmentHome.USER_FB_NAME_PREF, string.Empty) };
		}
	}
}
