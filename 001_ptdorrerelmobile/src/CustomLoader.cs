using System;
using Android.App;
using Android.Views;
using Android.Widget;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Blocking progress overlay over the main window. Start does not stack: one Stop hides it
	/// however many Starts came before. With a cancel hook, the overlay offers a cancel button
	/// that runs it.
	/// </summary>
	public class CustomLoader
	{
		private Activity activity;
		private Window window;
		private LinearLayout overlay;
		private Action onCancel;

		public bool isVisible;

		public CustomLoader(Activity activity, Window window)
		{
			this.activity = activity;
			this.window = window;
		}

		public void Start()
		{
			Start(null, string.Empty);
		}

		public void Start(string message)
		{
			Start(null, message);
		}

		public void Start(Action onCancel, string message)
		{
			this.onCancel = onCancel;
			isVisible = true;
			activity.RunOnUiThread(() =>
			{
				if (overlay == null)
				{
					overlay = new LinearLayout(activity);
					overlay.AddView(new TextView(activity) { Text = string.IsNullOrEmpty(message) ? "A carregar..." : message });
					window.DecorView.AddView(overlay);
				}
				if (this.onCancel != null && overlay.ChildCount == 1)
				{
					Button cancel = new Button(activity) { Text = "Cancelar" };
					cancel.Click += (sender, e) =>
					{
						Action hook = this.onCancel;
						Stop();
						if (hook != null)
							hook();
					};
					overlay.AddView(cancel);
				}
			});
		}

		public void Stop()
		{
			isVisible = false;
			onCancel = null;
			activity.RunOnUiThread(() =>
			{
				if (overlay != null && isVisible == false)
				{
					window.DecorView.RemoveView(overlay);
					overlay = null;
				}
			});
		}
	}
}
