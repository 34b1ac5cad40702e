/*
 * Gives the parcelable classes a generic CREATOR: CreateFromParcel passes the Parcel to the
 * supplied function, and NewArray allocates an array typed as T.
 */
using System;
using Android.OS;

namespace pt.dorrerel.mobile
{
	public sealed class ParcelableCreator<T> : Java.Lang.Object, IParcelableCreator where T : Java.Lang.Object, new()
	{
		private readonly Func<Parcel, T> _createFunc;
		public ParcelableCreator(Func<Parcel, T> createFromParcelFunc)
		{
			_createFunc = createFromParcelFunc;
		}
		public Java.Lang.Object CreateFromParcel(Parcel source)
		{
			return _createFunc.Invoke(source);
		}
		public Java.Lang.Object[] NewArray(int size)
		{
			return new T[size];
		}
	}

}
