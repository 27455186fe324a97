/*
 * Shows a research summary in portrait and lets the user move inside a ViewSwitcher between it and
 * a references page, open a web guideline, or start the chart and table screens. OnCreate inflates
 * both pages up front, rebuilds several labels as superscript spans and wires the buttons; the
 * references page joins the switcher only when requested. OnBackPressed animates back from the
 * references page and leaves the activity from the summary. OnResume reports a screen view to
 * analytics each time the screen becomes visible. A small listener class turns view clicks into C#
 * Action calls.
 */
using System;

using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Graphics;
using Android.Widget;
using Android.Content;
using Android.Text.Style;
using Android.Views;
using Android.Text;
using Android.Support.V4.View;
using Java.Lang;
using Android.Util;
using Android.Views.Animations;
using Android.Content.PM;

namespace com.CalmeTo.android.Application
{
    [Activity (Label = "CalmeTo", Theme = "@style/Main")]			
    public class ResearchActivity : AppCompatActivity
    {
        ViewSwitcher viewSwitcher;
        View researchView;
        View referencesView;
        
        public ResearchActivity ()
        {}
        
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
        
            SetContentView (Resource.Layout.research);
			RequestedOrientation = ScreenOrientation.SensorPortrait;
            viewSwitcher = FindViewById<ViewSwitcher>(Resource.Id.viewSwitcher);
			
            // Inflated with no parent so it can be added to the switcher later; no parent layout
            // params are applied to it.
            researchView = LayoutInflater.Inflate (Resource.Layout.researchContent, null, false);

            TextView appTitleText = researchView.FindViewById<TextView> (Resource.Id.app_title);
            // Each label is rebuilt from its own layout text through the helper and set as
            // spannable so the superscript spans are kept.
            SpannableString sprText = SuperScriptSpannableHelper.getSpannableSuperScriptString(appTitleText.Text);
            appTitleText.SetText (sprText, TextView.BufferType.Spannable);
			
			appTitleText = researchView.FindViewById<TextView> (Resource.Id.study_title);	
            sprText = SuperScriptSpannableHelper.getSpannableSuperScriptString(appTitleText.Text);
            appTitleText.SetText (sprText, TextView.BufferType.Spannable);
            
			appTitleText = researchView.FindViewById<TextView> (Resource.Id.objective);	
            sprText = SuperScriptSpannableHelper.getSpannableSuperScriptString(appTitleText.Text);
            appTitleText.SetText (sprText, TextView.BufferType.Spannable);
            
			appTitleText = researchView.FindViewById<TextView> (Resource.Id.population);	
            sprText = SuperScriptSpannableHelper.getSpannableSuperScriptString(appTitleText.Text);
            appTitleText.SetText (sprText, TextView.BufferType.Spannable);
			
            appTitleText = researchView.FindViewById<TextView> (Resource.Id.endpoints);	
            // These four texts also get the Regular style from just after the last period to the
            // end, while the text up to that period keeps its other styling. Example: for "A. B"
            // the last period is at 1, so the span covers 2 to 4; with no period LastIndexOf gives
            // -1 and the whole text becomes Regular.
            SpannableString endPointsText = 
                SuperScriptSpannableHelper.getSpannableSuperScriptString(GetString(Resource.String.Research__Endpoints));
            // The index comes from the raw string while the span is applied to the helper's
            // output, so this relies on the helper keeping the same characters and length.
            int indexOfPeriod = GetString(Resource.String.Research__Endpoints).LastIndexOf(".");
            endPointsText.SetSpan(new TextAppearanceSpan(this, Resource.Style.Regular), indexOfPeriod + 1, 
                GetString(Resource.String.Research__Endpoints).Length, SpanTypes.ExclusiveExclusive);
            appTitleText.SetText (endPointsText, TextView.BufferType.Spannable);
            
			appTitleText = researchView.FindViewById<TextView> (Resource.Id.methodology);	
            string methodologyStr = GetString(Resource.String.Research__Methodology);
            SpannableString methodologyText = 
                SuperScriptSpannableHelper.getSpannableSuperScriptString(methodologyStr);
            indexOfPeriod = methodologyStr.LastIndexOf(".");
            methodologyText.SetSpan(new TextAppearanceSpan(this, Resource.Style.Regular), indexOfPeriod + 1, 
                methodologyStr.Length, SpanTypes.ExclusiveExclusive);
            appTitleText.SetText (methodologyText, TextView.BufferType.Spannable);
            
			appTitleText = researchView.FindViewById<TextView> (Resource.Id.preSpecified);	
            string preSpecifiedStr = GetString(Resource.String.Research__Pre_Specified);
            SpannableString preSpecifiedText = 
                SuperScriptSpannableHelper.getSpannableSuperScriptString(preSpecifiedStr);
            indexOfPeriod = preSpecifiedStr.LastIndexOf(".");
            preSpecifiedText.SetSpan(new TextAppearanceSpan(this, Resource.Style.Regular), indexOfPeriod + 1, 
                preSpecifiedStr.Length, SpanTypes.ExclusiveExclusive);
            appTitleText.SetText (preSpecifiedText, TextView.BufferType.Spannable);
            
			appTitleText = researchView.FindViewById<TextView> (Resource.Id.manageBias);	
            string manageBiasStr = GetString(Resource.String.Research__Manage_Bias);
            SpannableString manageBiasText = 
                SuperScriptSpannableHelper.getSpannableSuperScriptString(manageBiasStr);
            indexOfPeriod = manageBiasStr.LastIndexOf(".");
            manageBiasText.SetSpan(new TextAppearanceSpan(this, Resource.Style.Regular), indexOfPeriod + 1, 
                manageBiasStr.Length, SpanTypes.ExclusiveExclusive);
            appTitleText.SetText (manageBiasText, TextView.BufferType.Spannable);
            
			// The summary is the switcher's first child, which OnBackPressed compares against to
			// tell which page shows.
			viewSwitcher.AddView(researchView);
			
            referencesView = LayoutInflater.Inflate (Resource.Layout.referencescontent, null, false);
            
            Button referencesBut = researchView.FindViewById<Button> (Resource.Id.references);
            referencesBut.Click += (object sender, EventArgs e) => {
                // Removing first keeps the page from being added twice, since AddView fails on a
                // view that already has a parent; removing a view that is not a child does
                // nothing. Re-adding places it after the summary, where ShowNext moves to it.
                viewSwitcher.RemoveView(referencesView);
                viewSwitcher.AddView(referencesView);
                // Left-sliding animations are set on every click because OnBackPressed replaces
                // them with right-sliding ones.
                viewSwitcher.InAnimation = AnimationUtils.LoadAnimation(this, Resource.Drawable.slide_in_left);
                viewSwitcher.OutAnimation = AnimationUtils.LoadAnimation(this, Resource.Drawable.slide_out_left);
                viewSwitcher.ShowNext();
			};
            
            Button guideLineBut = researchView.FindViewById<Button> (Resource.Id.guideline);
 			// The button label gets the same superscript treatment as the text labels.
 			guideLineBut.SetText(SuperScriptSpannableHelper.getSpannableSuperScriptString(guideLineBut.Text),
 		    				TextView.BufferType.Spannable);
            guideLineBut.Click += (object sender, EventArgs e) => {
                // Opens the guideline page with a view intent, handed to whichever app handles web
                // links.
                Intent i = new Intent(Intent.ActionView, 
                                      Android.Net.Uri.
                                      Parse(@"http://www.guidelines.gov/content.aspx?id=13559&search=wound+algorithms"));
                StartActivity(i);
            };
            
            View byc = researchView.FindViewById(Resource.Id.bycondition);
            // Each tappable image gets its own listener whose Action starts a separate activity.
            ImageClickListener byClickListener = new ImageClickListener();
			byClickListener.Clicked += () => {
            	StartActivity(typeof(ChartActivity));
			};
            byc.SetOnClickListener(byClickListener);
            
            View summary = researchView.FindViewById(Resource.Id.reportsummary);
            ImageClickListener summaryClickListener = new ImageClickListener();
			summaryClickListener.Clicked += () => {
				StartActivity(typeof(TableActivity));    
			};
            summary.SetOnClickListener(summaryClickListener);
        }
        
 		public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }  
       
        protected override void OnResume ()
        {
            base.OnResume ();
            
            // Fetches the tracker on each resume and sends a screen view named Research, so coming
            // back from another screen counts again.
            Android.Gms.Analytics.Tracker mTracker = GoogleAnalyticsTracker.GetTracker (ApplicationContext);
            mTracker.SetScreenName ("Research");
            mTracker.Send (new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder ().Build ());
        }  
       
        public override void OnBackPressed()
        {
            if (viewSwitcher.CurrentView == researchView) {
                base.OnBackPressed ();
            }
            else {
                viewSwitcher.InAnimation = AnimationUtils.LoadAnimation(this, Resource.Drawable.slide_in_right);
                viewSwitcher.OutAnimation = AnimationUtils.LoadAnimation(this, Resource.Drawable.slide_out_right);
                // With only two children, ShowPrevious from the references page lands on the
                // summary.
                viewSwitcher.ShowPrevious();
            }
       }
    }
    
    public class ImageClickListener: Java.Lang.Object, View.IOnClickListener
    {
        /// <summary>
        /// A public field rather than an event: assigning replaces handlers and += adds them;
        /// OnClick does nothing while it is null.
        /// </summary>
        public Action Clicked;
        
        public void OnClick(View v)
        {
            if (Clicked != null) {
                Clicked();       
            }
        }
    }
}
