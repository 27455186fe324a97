/*
 * Adapts Android menu clicks to calls on the hosting activity through small listener objects; each
 * holds the activity interface it was built with and forwards one action. Returning true from
 * OnMenuItemClick marks the click as consumed, so no further handling runs. A list adapter
 * supplies three fixed rows of contact options taken from string resources.
 */
using System;

using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Android.Content;
using Android.Views;
using Java.Lang;
using Android.Util;

namespace com.CalmeTo.android.Application
{
    public class OnStartOverClickListener: Java.Lang.Object, IMenuItemOnMenuItemClickListener
    {
        private IStartOverAwareActivity _activity;
        
        public OnStartOverClickListener(IStartOverAwareActivity activity)
        {
            _activity = activity;
        }
        
        public bool OnMenuItemClick(IMenuItem menuItem)
        {
            _activity.StartOver();
            return true;
        }
    }
    
	public class OnPreviousClickListener: Java.Lang.Object, IMenuItemOnMenuItemClickListener
	{
		private IPreviousAwareActivity _activity;
		
		public OnPreviousClickListener(IPreviousAwareActivity activity)
		{
			_activity = activity;
		}
		
		public bool OnMenuItemClick(IMenuItem menuItem)
		{
			_activity.PreviousQuestion();
			return true;
		}
	}
	
	public class ContactUsAdapter : BaseAdapter
	{
		Activity context;
		
		public ContactUsAdapter (Activity context)
		{
			this.context = context;
		}

		public override int Count
		{
			get
			{
				// The row count is fixed; GetView sets text only for positions 0 to 2, so raising
				// this needs a matching branch there.
				return 3;
			}
		}
		
		public override bool IsEnabled(int position)
		{
			return true;
		}
		
		public override Java.Lang.Object GetItem (int position)
		{
			// Item and id are both just the position, wrapped as a Java object here.
			return position;
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			View view = convertView;
			
			// Reuses a recycled row when the list passes one in and inflates a new one otherwise;
			// each branch below overwrites the text, so old text from a reused row does not show.
			if (view == null)
			{
				LayoutInflater inflater = context.LayoutInflater;
				view = inflater.Inflate (Resource.Layout.contact_drawer_list_item, parent, false);
			}
			
			if(position == 0){
			    TextView textView = view.FindViewById<TextView> (Resource.Id.contactText);
			    textView.Text = context.Resources.GetString(Resource.String.Support_Options_Help__General);
			}
			else if(position == 1){
				TextView textView = view.FindViewById<TextView> (Resource.Id.contactText);
			    textView.Text = context.Resources.GetString(Resource.String.Support_Options_Label__Sample);
			}
			else if(position == 2){
				TextView textView = view.FindViewById<TextView> (Resource.Id.contactText);
			    textView.Text = context.Resources.GetString(Resource.String.Support_Options_Order__Product);
			}           
			
			return view;
		}
	}
	
    public class OnContactUsClickListener: Java.Lang.Object, IMenuItemOnMenuItemClickListener
    {
        private IContactUsAwareActivity _activity;
        
        public OnContactUsClickListener(IContactUsAwareActivity activity)
        {
            _activity = activity;
        }
        
        public bool OnMenuItemClick(IMenuItem menuItem)
        {
            _activity.ShowContactUs();
            return true;
        }
    }
}
