/*
 * Wraps a Model.Value so it can be written to a Parcel as Id, Label and Count and rebuilt through
 * its exported CREATOR. ParcelableFilter uses it for the elements of its typed list.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace pt.dorrerel.mobile.ModelAdapters
{
	public sealed class ValueParcelable : Java.Lang.Object, IParcelable
	{
        public Model.Value Value { get; set; }

		public ValueParcelable() : base() { }

		public ValueParcelable(Parcel source) 
			: base()
		{
			this.Value = new Model.Value();
			// These reads mirror WriteToParcel in order and type; a mismatch would shift every
			// field read after it.
			this.Value.Id = source.ReadString();
			this.Value.Label = source.ReadString();
			this.Value.Count = source.ReadInt();
		}

		public int DescribeContents()
		{
			return 0;
		}
		
		public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
		{
			dest.WriteString(this.Value.Id);
			dest.WriteString(this.Value.Label);
			dest.WriteInt(this.Value.Count);
		}

		private static readonly ParcelableCreator<ValueParcelable> _creator = new ParcelableCreator<ValueParcelable>(
			parcel => new ValueParcelable(parcel));

		[ExportField("CREATOR")]
		public static ParcelableCreator<ValueParcelable> GetCreator()
		{
			return _creator;
		}
	}
}
