/*
 * Two support-library dialog fragments: one shows a block of text under a fixed title, the other
 * hosts a caller-supplied list of views under a caller-supplied title and tells listeners when it
 * closes. Each takes its content through a constructor, while the parameterless constructor is the
 * one the framework uses to rebuild the fragment. Text and title survive a rebuild through the
 * saved-state bundle, which OnCreate reads before OnCreateView builds the layout. The list's views
 * are kept in a static field instead, so they are detached in OnDestroyView and reattached on the
 * next OnCreateView.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;

namespace com.CalmeTo.android.Application
{
    public class LongTextDialog : Android.Support.V4.App.DialogFragment
    {
		private string textToDisplay;

		public LongTextDialog (string text)
		{
			textToDisplay = text;
		}	

		public LongTextDialog ()
		{
		}	
		
        public override void OnSaveInstanceState (Android.OS.Bundle outState)
        {
            // This key must match the one read in OnCreate; if the two differ, the text is lost
            // after rotation.
            outState.PutString ("TextToDisplay", textToDisplay);
            base.OnSaveInstanceState (outState);
        }

        public override void OnCreate (Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);

            if (savedInstanceState != null) {
                textToDisplay = savedInstanceState.GetString ("TextToDisplay");
            }
        }

        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle bundle)
        {

            View v = inflater.Inflate (Resource.Layout.dialog_layout, container, false);
            
			TextView text = v.FindViewById<TextView> (Resource.Id.text);
			text.Text = textToDisplay;

            Button but = v.FindViewById<Button> (Resource.Id.dlgButton);
            but.Click += (object sender, EventArgs e) => {
                Dismiss ();
			};
            
            // Dialog exists by this point because the fragment creates it before asking for its
            // content view.
            Dialog.SetTitle (GetString(Resource.String.Consulting_References));
            return v;
        }
    }

    public class ListDialog : Android.Support.V4.App.DialogFragment
    {
        public event EventHandler Dismissed;
		private string title = string.Empty;
        /// <summary>
        /// Static, so every ListDialog shares one list: constructing a new dialog replaces it for
        /// all of them, and a rebuilt instance made with the parameterless constructor still finds
        /// the views.
        /// </summary>
        private static List<View> viewsToDisplay = new List<View>();
		public ListDialog (List<View> views, string title)
        {
            viewsToDisplay = views;
			this.title = title;
        }   

        public ListDialog ()
        {}   
		
        public override void OnSaveInstanceState (Android.OS.Bundle outState)
        {
            outState.PutString("ListDialogTitle", title);
            base.OnSaveInstanceState(outState);
        }
        
        public override void OnDestroyView ()
        {
            // A view can have only one parent, so each view is detached when the dialog is torn
            // down; OnCreateView adds them again to the new layout.
            viewsToDisplay.ForEach(x => { 
                var parent = (ViewGroup)x.Parent;
                parent.RemoveView(x);
            });
            base.OnDestroyView();
        }
        
        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            if(savedInstanceState != null){
                title = savedInstanceState.GetString("ListDialogTitle");
            }
        }
        
        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle bundle)
        {
            Dialog.SetTitle(title);
            View v = inflater.Inflate (Resource.Layout.list_dialog, container, false);
            
            LinearLayout layout = v.FindViewById<LinearLayout> (Resource.Id.listLayout);
            viewsToDisplay.ForEach(x => {
                layout.AddView(x);
            });
            Button but = v.FindViewById<Button> (Resource.Id.dlgButton);
            but.Click += (object sender, EventArgs e) => {
                Dismiss ();
			};
            return v;
        }
        
        public override void Dismiss ()
        {
            if(Dismissed != null){
                // Listeners get null event args. The event is raised both here, for the close
                // button, and in OnCancel, for back or outside touches, so either way of closing
                // notifies them.
                Dismissed(this, null);
            }
            base.Dismiss ();
        }
        
        public override void OnCancel(IDialogInterface dialog)
        {
            if(Dismissed != null){
                Dismissed(this, null);
            }
            base.OnCancel (dialog);
        }
    }
}
