using Android.Content;

namespace pt.dorrerel.mobile.notifMA
{
	/// <summary>
	/// Push registration. Registering is a Google service; this answers the registration id
	/// stored on the device, "" while there is none.
	/// </summary>
	public static class GcmClient
	{
		public const string PREFERENCES = "gcm";
		public const string REGISTRATION_ID_KEY = "registration_id";

		public static string GetRegistrationId(Context context)
		{
			return context.GetSharedPreferences(PREFERENCES, FileCreationMode.Private).GetString(REGISTRATION_ID_KEY, string.Empty);
		}
	}
}
