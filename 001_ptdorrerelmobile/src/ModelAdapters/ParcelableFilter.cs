/*
 * Copies a Model.Filter into FilterAdapter and wraps each value in ValueParcelable so the whole
 * filter can cross an Android Parcel. ParcelableFilter writes the Id, the Label and the typed
 * value list, and its Parcel constructor reads them back in the same order. The exported CREATOR
 * lets Android rebuild it.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using pt.dorrerel.mobile;
using System.Collections.Generic;
using Model;

namespace pt.dorrerel.mobile.ModelAdapters
{
	public class FilterAdapter
	{
		public string Id { get; set; }
		public string Label { get; set; }
		public List<ValueParcelable> Values { get; set; }

		public FilterAdapter()
		{
		}

		public FilterAdapter(Filter filter)
		{
			this.Id = filter.Id;
			this.Label = filter.Label;
			this.Values = new List<ValueParcelable>();
			foreach (var value in filter.Values)
			{
				// Each value is wrapped so that the list can go through WriteTypedList and
				// ReadTypedList.
				this.Values.Add(new ValueParcelable() { Value = value });
			}
		}
	}

	public sealed class ParcelableFilter : Java.Lang.Object, IParcelable
	{
		public FilterAdapter Value { get; set; }

		public ParcelableFilter() : base() { }

		public ParcelableFilter(Parcel source) 
			: base()
		{
			this.Value = new FilterAdapter();
			// The read order must match WriteToParcel exactly: Id, then Label, then the value
			// list.
			this.Value.Id = source.ReadString();
			this.Value.Label = source.ReadString();
			// Read into a Java list: a managed list would go to Java as a copy and stay empty.
			var values = new JavaList<ValueParcelable>();
			source.ReadTypedList(values, ValueParcelable.GetCreator());
			this.Value.Values = new List<ValueParcelable>(values);
		}

		public int DescribeContents()
		{
			return 0;
		}
		
		public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
		{
			dest.WriteString(this.Value.Id);
			dest.WriteString(this.Value.Label);
			dest.WriteTypedList(this.Value.Values);
		}

		private static readonly ParcelableCreator<ParcelableFilter> _creator = new ParcelableCreator<ParcelableFilter>(
			parcel => new ParcelableFilter(parcel));

		/// <summary>
		/// ExportField publishes the static CREATOR field that Android looks up to rebuild the
		/// object from a Parcel.
		/// </summary>
		[ExportField("CREATOR")]
		public static ParcelableCreator<ParcelableFilter> GetCreator()
		{
			return _creator;
		}
	}
}
