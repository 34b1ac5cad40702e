/*
 * Holds the navigation details passed to BaseFragmentActivity.ShowData, which reads ScreenType and
 * Type for campaign screens and Id, CategoryId, ProductId and IsLeaf otherwise.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Model;
using Android.Support.V4.View;
using System.Net.Http;

namespace pt.dorrerel.mobile
{
	public class NavigationArgs
	{
		public NavigationArgs()
		{
		}
		public string Id {get; set;}
		public string Title {get; set;}
		public string ProductId {get; set;}
		public bool IsLeaf {get; set;}
		public int CategoryId {get; set;}
		public int Type {get; set;}
		public int LinkId {get; set;}
		public bool IsStatic {get; set;}
		public int ScreenType {get; set;}
	}
}
