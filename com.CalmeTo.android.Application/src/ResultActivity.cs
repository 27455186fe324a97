/*
 * Shows the result of a questionnaire. The activity rebuilds a Questionnaire from the integer
 * answers it gets in its intent or from saved state, computes its Result, and lays that out as
 * three pages in a ViewSwitcher: a results page, a wound care plan page and a product list. A
 * ResultState field records which page or dialog is open. It is saved with the answers in
 * OnSaveInstanceState, and on re-creation ShowProperView puts the matching page back in the
 * switcher. Buttons on the results page open dialogs built from TextViews, and buttons on the
 * wound care plan page fill one shared ProductAdapter with their products. OnBackPressed steps
 * back from the product list to the plan, then to the results, then out of the activity.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Java.Lang;
using Java.Util;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Android.Net;
using Android.Util;
using Android.Text;
using Android.Text.Style;
using com.CalmeTo.Core;
using Android.Content.PM;
using Android.Gms.Analytics;
using Android.Support.V7.App;
using Android.Support.V4.App;


namespace com.CalmeTo.android.Application
{
	/// <summary>
	/// Hosts the results, wound care plan and product pages in one ViewSwitcher, and opens the
	/// other content (patient care plan, expected outcomes, delayed healing, contact details) as
	/// dialogs.
	/// </summary>
	[Activity(Label = "Results", Theme = "@style/Main")]			
	public class ResultActivity : AppCompatActivity, IStartOverAwareActivity, IContactUsAwareActivity
	{
		/// <summary>
		/// Computed once in OnCreate; every Setup method and dialog handler reads it, so it must be
		/// set before any of them run.
		/// </summary>
		com.CalmeTo.Core.Result result;
		ViewSwitcher viewSwitcher;
		View resultsView;
		View woundCareView;

        /// <summary>
        /// Filled by CreateWoundCareButton with keys that start at 1, one per product topic in
        /// topic order, so ShowProperView can find a product list again by its position.
        /// </summary>
        Dictionary<int, List<WoundCarePlanProduct>> woundCarePlans = new Dictionary<int, List<WoundCarePlanProduct>>();

        TextView productsHeaderTextView;
		View productView;
		ProductAdapter productListAdapter;

		/// <summary>
		/// Raw AnswerChoice values. They are kept as ints so they can go into the intent and the
		/// saved-state Bundle.
		/// </summary>
		int[] answers;
		Button woundCarePlanButton;

		/// <summary>
		/// Stored in the Bundle as its int value, so reordering these members changes what a saved
		/// int means on restore.
		/// </summary>
		private enum ResultState
		{
			ResultState_Main,
			ResultState_WoundCare,
			ResultState_WoundCleansers,
			ResultState_PrimaryDressing,
			ResultState_SecondaryDressing,
			ResultState_PatientCare,
			ResultState_ExpectedOutcomes,
			ResultState_DelayedHealing,
			ResultState_ContactUs,
			
		}
		ResultState resultState;
		/// <summary>
		/// Lets the dialog's Dismissed handler return to the page that was open before Contact Us.
		/// </summary>
		ResultState stateBeforeContactUs;
		
		/// <summary>
		/// The order matters: result must exist before the Setup calls read it, and
		/// SetupWoundCarePlan creates woundCareView, productView and the adapter, which
		/// ShowProperView then uses.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);		
			SetContentView(Resource.Layout.Results);
			RequestedOrientation = ScreenOrientation.SensorPortrait;

			//Ensure that when we pause / resume, we retain our structure.
			answers = Intent.GetIntArrayExtra("Answers");
			// The intent's array takes precedence, and the Bundle is only checked when the intent
			// has none. If neither has one, answers stays null and the foreach below throws.
			if (answers == null && bundle != null)
				answers = bundle.GetIntArray("Answers");

			resultState = ResultState.ResultState_Main;
			// A restored state replaces Main. Dialog states are not reopened, because
			// ShowProperView sends them to the results page.
			if (bundle != null)
				resultState = (ResultState)bundle.GetInt("ResultState");

			Questionnaire questionnaire = new Questionnaire();
			foreach (var answer in answers)
				questionnaire.SetAnswer((AnswerChoice)answer);

			// Result is only read after ProcessResults has run on the full set of answers.
			questionnaire.ProcessResults();
			result = questionnaire.Result;

			viewSwitcher = FindViewById<ViewSwitcher>(Resource.Id.resultsViewSwitcher);

			// Inflated with no parent; it joins the switcher only through ShowProperView or a
			// later AddView.
			resultsView = LayoutInflater.Inflate(Resource.Layout.ResultActivity, null, false);
			AddGoalsOfWoundCare();
			SetupPatientCarePlan();
			SetupExpectedDetails();
			SetupCleanDelayedHealing();
			SetupWoundCarePlan();

			ShowProperView();

		}

		protected override void OnResume()
		{
			base.OnResume();
			// Runs on every resume, so each return to this screen sends another "Results" screen
			// view hit.
			Tracker t = GoogleAnalyticsTracker.GetTracker(this.ApplicationContext);
			t.SetScreenName("Results");
			t.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
		}
//Must do this first, make sure we know what our current state is.
		private void ShowProperView()
		{
			//Leaving out the Wounds and following two.  None of these are already included in resultsView.
			if (resultState == ResultState.ResultState_WoundCare) {
				viewSwitcher.AddView(woundCareView);
			} else if (resultState == ResultState.ResultState_WoundCleansers) {
                // Key 1 is the first product topic, the same mapping
                // UpdateResultStateForProductView uses for the cleanser state. Only this one page
                // goes into the switcher, so going back later has to add woundCareView or
                // resultsView itself.
                productListAdapter.items = woundCarePlans[1];
				ListView productListView = productView.FindViewById<ListView>(Resource.Id.productListView);
				productsHeaderTextView.Text = Resources.GetString(Resource.String.titleSecondCleanse);
				productListView.Adapter = productListAdapter;
				viewSwitcher.AddView(productView);
			} else if (resultState == ResultState.ResultState_PrimaryDressing) {
                productListAdapter.items = woundCarePlans[2];
				ListView productListView = productView.FindViewById<ListView>(Resource.Id.productListView);
				productsHeaderTextView.Text = Resources.GetString(Resource.String.titlePrimaryDressing);
				productListView.Adapter = productListAdapter;
				viewSwitcher.AddView(productView);
			} else if (resultState == ResultState.ResultState_SecondaryDressing) {
                productListAdapter.items = woundCarePlans[3];
				ListView productListView = productView.FindViewById<ListView>(Resource.Id.productListView);
				productsHeaderTextView.Text = Resources.GetString(Resource.String.titlePrimaryDressing);
				productListView.Adapter = productListAdapter;
				viewSwitcher.AddView(productView);
			}
			else {
				// Covers Main, every dialog state and ContactUs: the results page is shown and no
				// dialog is reopened.
				viewSwitcher.AddView(resultsView);
			}
		}
		
		/// <summary>
		/// These keys must match the ones OnCreate reads back.
		/// </summary>
		protected override void OnSaveInstanceState (Bundle outState)
		{
			outState.PutInt("ResultState",(int)resultState);
			outState.PutIntArray("Answers",answers);
			base.OnSaveInstanceState (outState);
		}
		
		/// <summary>
		/// Both items go in the action bar when there is room. The listeners get this activity,
		/// which provides ShowContactUs and StartOver.
		/// </summary>
		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			IMenuItem item = menu.Add("Contact Us");
			item.SetShowAsAction (ShowAsAction.IfRoom | ShowAsAction.WithText);
			item.SetOnMenuItemClickListener (new OnContactUsClickListener (this));

			item = menu.Add("Start Over");
			item.SetShowAsAction (ShowAsAction.IfRoom | ShowAsAction.WithText);
			item.SetOnMenuItemClickListener(new OnStartOverClickListener(this));
			return true;
		}
		
	    /// <summary>
	    /// Finishes with Result.Ok and an empty intent. What happens next is up to the activity
	    /// that started this one.
	    /// </summary>
	    public void StartOver()
		{
			Intent intent = new Intent();
			//Need to say we did start over or we will simply just go back, or back then continue
			SetResult(Android.App.Result.Ok, intent);
			Finish();
		}
		
		/// <summary>
		/// Saves the current state before switching, so that closing the dialog restores it through
		/// the Dismissed handler in CreateAndShowDialog.
		/// </summary>
		public void ShowContactUs()
		{
			stateBeforeContactUs = resultState;
			resultState = ResultState.ResultState_ContactUs;
			View contactUsView = LayoutInflater.Inflate(Resource.Layout.ContactUs, null, false);
			ListView contactUsListView = contactUsView.FindViewById<ListView>(Resource.Id.contactUsListView);
			
			ContactUsAdapter contactUsAdapter = new ContactUsAdapter(this);
			contactUsListView.Adapter = contactUsAdapter;		
			
			contactUsListView.ItemClick += ContactUsItemClicked;
			List<View> viewsToAdd = new List<View>();
			viewsToAdd.Add(contactUsView);
			this.CreateAndShowDialog(viewsToAdd,Resources.GetString(Resource.String.titleContactUs),null);
		}
		
		/// <summary>
		/// Positions 0, 1 and 2 must match the row order of ContactUsAdapter. Any other position
		/// does nothing.
		/// </summary>
		void ContactUsItemClicked(object sender, AdapterView.ItemClickEventArgs clickArg)
		{
			if (clickArg.Position == 0)
				MakePhoneCall();
			else if (clickArg.Position == 1)
				SendHelpEmail();
			else if (clickArg.Position == 2)
				GoToWebSite();
		}
		
		void MakePhoneCall()
		{
			var uri = Android.Net.Uri.Parse(Resources.GetString(Resource.String.phoneNumber));
			// ActionCall dials immediately instead of opening the dialer, so the app needs the
			// CALL_PHONE permission and the phoneNumber string has to parse as a tel: URI.
			var intent = new Intent(Intent.ActionCall, uri);
			StartActivity(intent);
		}
		
		void SendHelpEmail()
		{
			var intent = new Intent(Intent.ActionSend);
			intent.PutExtra(Intent.ExtraEmail, new string[]{Resources.GetString(Resource.String.email)});
			intent.PutExtra(Intent.ExtraSubject, Resources.GetString(Resource.String.helpRequested));
			// The message/rfc822 type limits the chooser to apps that handle email messages.
			intent.SetType("message/rfc822");
			StartActivity(intent);
		}
		
		void GoToWebSite()
		{    
			var uri = Android.Net.Uri.Parse(Resources.GetString(Resource.String.website));
			// ActionView passes the website URI to whatever app handles it, usually a browser.
			var intent = new Intent(Intent.ActionView, uri);
			StartActivity(intent);  
		}

		//Base construction of a TextView.  Primarily for Popup dialog display.
		TextView CreateBaseTextView(bool forDialog)
		{
			// forDialog only ends up changing the background, because the Resource.Color.title
			// text color set below replaces both text colors chosen here. The margins are plain
			// pixels, not dp.
			var textView = new TextView(this);
			if (forDialog)
			{
				textView.SetBackgroundColor(Color.White);
				textView.SetTextColor(Color.Black);
			}
			else
			{
				textView.SetBackgroundColor(Color.Black);
				textView.SetTextColor(Color.White);
			}

			textView.SetMinHeight(20);
			textView.SetTextSize (ComplexUnitType.Dip, 15);
			textView.SetTextColor(Resources.GetColor(Resource.Color.title));

			int left = 15;
			int top = 5;
			int right = 15;
			int bottom = 5;
			var p = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
            p.SetMargins(left, top, right, bottom);
			textView.LayoutParameters = p; 		
			return textView;
		}

		//Title is optional, just supply null.
		void CreateAndShowDialog(List<View> viewsToAdd,string title,Button buttonClicked)
		{
			//Important, make it possible to close dialog.
			if (buttonClicked != null)
				buttonClicked.Clickable = false;
			// Disabling the button above stops a second tap from opening a second copy of the
			// dialog while this one is open.
			ListDialog alert = new ListDialog(viewsToAdd,title);
			alert.Cancelable = true;
            // Normal style combined with a custom no-frame dialog theme from the app's resources.
            alert.SetStyle((int)Android.App.DialogFragmentStyle.Normal, Resource.Style.Sherlock___Theme_Sherlock_Light_Dialog_NoFrame_Custom);
			alert.Show(SupportFragmentManager, "FragmentListTextDialog");
			// The handler is attached after Show and runs on every way the dialog closes,
			// including cancel, since Cancelable is true.
			alert.Dismissed += (sender,e)=>{
				if (buttonClicked != null)
					buttonClicked.Clickable = true;
				// Closing Contact Us returns the state to the page under it; the other dialogs open
				// only from the results page, so closing them returns it to Main.
				resultState = resultState == ResultState.ResultState_ContactUs ? stateBeforeContactUs : ResultState.ResultState_Main;
			};

		}
		/// <summary>
		/// Sizes headings by level: main heading bold at 20dip, subheading bold at 16dip, anything
		/// else regular at 14dip.
		/// </summary>
		TextView CreatePatientCarePlanTextView(PatientCarePlanTopic plan)
		{
			var textView = CreateBaseTextView(true);
			textView.Text = plan.patientCarePlanText;
			if (plan.IsMainHeading())
			{
				textView.SetTypeface(null, TypefaceStyle.Bold);
				textView.SetTextSize (ComplexUnitType.Dip, 20);
			}
			else if (plan.IsSubHeading())
			{
				textView.SetTypeface(null, TypefaceStyle.Bold);
				textView.SetTextSize (ComplexUnitType.Dip, 16);
			}
			else
				textView.SetTextSize (ComplexUnitType.Dip, 14);
			return textView;
		}
		
		//Goals of Wound Care
		void AddGoalsOfWoundCare()
		{
			// Each goal gets a bullet prefix and uses the Contact Us row layout. The transparent
			// selector means tapping a goal shows no highlight.
			ListView goalsOfWoundCareListView = resultsView.FindViewById<ListView>(Resource.Id.goalsOfWoundCareListView);
			List<string> loGoals = new List<string>();
			for (int i = 0 ; i < result.GetWoundCareGoalsCount(); i++)
			{
				loGoals.Add("•" + result.GetWoundCareGoal(i));
			}

			ArrayAdapter<string> goalsAdapter = new ArrayAdapter<string>(this, Resource.Layout.ContactUsItem, Resource.Id.textViewContactUsItem, loGoals.ToArray());
			goalsOfWoundCareListView.SetSelector(global::Android.Resource.Color.Transparent);
			goalsOfWoundCareListView.Adapter = goalsAdapter; 
            		
		}
		
		void SetupPatientCarePlan()
		{
			Button planOfCareButton = resultsView.FindViewById<Button>(Resource.Id.planOfCareButton);
			planOfCareButton.Click += PatientCarePlanClicked;	
		}
		
		void PatientCarePlanClicked(object sender, EventArgs e)
		{
			// The state is set before the dialog opens, so a save while it is open records
			// PatientCare. The Dismissed handler puts it back to Main.
			resultState = ResultState.ResultState_PatientCare;
			List<View> viewsToAdd = new List<View>();
			for (int i = 0 ; i < result.GetPatientCarePlanCount(); i++)
			{
				PatientCarePlanTopic plan = result.GetPatientCarePlanTopic(i);
				viewsToAdd.Add(CreatePatientCarePlanTextView(plan));
			}
			CreateAndShowDialog(viewsToAdd,Resources.GetString(Resource.String.titlePatientCarePlan),(Button)sender);
		}
		
		void SetupExpectedDetails()
		{
			Button expectedDetailsButton = resultsView.FindViewById<Button>(Resource.Id.keyFactorsButton);
			expectedDetailsButton.Click += ExpectedOutcomesClicked;
		}
		
		void ExpectedOutcomesClicked(object sender, EventArgs e)
		{
			// Same pattern as the patient care plan, but every outcome gets a plain dialog-styled
			// TextView with no heading levels.
			resultState = ResultState.ResultState_ExpectedOutcomes;
			List<View> viewsToAdd = new List<View>();
			for (int i = 0; i < result.GetExpectedOutcomesCount(); i++)
			{
				var textView = CreateBaseTextView(true);
				textView.Text = result.GetExpectedOutcomes(i);
				viewsToAdd.Add(textView);
			}
			CreateAndShowDialog(viewsToAdd,Resources.GetString(Resource.String.titleExpectedOutcomes),(Button)sender);
		}
		
		void SetupCleanDelayedHealing()
		{
			Button cleanDelayedHealingButton = resultsView.FindViewById<Button>(Resource.Id.healingButton);
			cleanDelayedHealingButton.Click += DelayedHealingClicked;
		}
		
		void DelayedHealingClicked(object sender, EventArgs e)
		{
			// One plain TextView per delayed-healing entry. Closing the dialog returns the state
			// to Main.
			resultState = ResultState.ResultState_DelayedHealing;
			List<View> viewsToAdd = new List<View>();
			for (int i = 0; i < result.GetDelayedHealingCount(); i++)
			{
				var textView = CreateBaseTextView(true);
				textView.Text = result.GetDelayedHealing(i);
				viewsToAdd.Add(textView);
			}
			CreateAndShowDialog(viewsToAdd,Resources.GetString(Resource.String.titleCleanDelayedHealing),(Button)sender);
		}
		
		void SetupWoundCarePlan()
		{
			// Kept in a field so WoundCarePlanClicked can disable it and OnBackPressed can enable
			// it again. The plan view, and with it woundCarePlans, is built now rather than on the
			// first click.
			woundCarePlanButton = resultsView.FindViewById<Button>(Resource.Id.woundCarePlanButton);
			CreateWoundCarePlanView();
			woundCarePlanButton.Click += WoundCarePlanClicked;

		}

		void WoundCarePlanClicked(object sender, EventArgs e)
		{
			//Clicking it twice may cause some problems.
			woundCarePlanButton.Clickable = false;
			resultState = ResultState.ResultState_WoundCare;
            // A ViewSwitcher throws if given more than two children, so whatever page is waiting
            // as the next child is replaced with woundCareView instead of adding a third view.
            if (viewSwitcher.NextView != woundCareView)
            {
                viewSwitcher.RemoveView(viewSwitcher.NextView);
                viewSwitcher.AddView(woundCareView);
            }
			viewSwitcher.SetInAnimation(this, Resource.Animation.slide_in_right);
			viewSwitcher.SetOutAnimation(this, Resource.Animation.slide_out_left);
			// Slides the next child, now woundCareView, in from the right.
			viewSwitcher.ShowNext();
		}
		
		
		/// <summary>
		/// Header 0 goes in before the loop. Each product topic then adds header n and button n,
		/// with n counting up from 1, while other topics only add a label. For example, topics
		/// [label, product, label, product] give header0, label, header1, button1, label, header2,
		/// button2.
		/// </summary>
		void CreateWoundCarePlanView()
		{		
			woundCareView = LayoutInflater.Inflate(Resource.Layout.WoundCarePlanActivity, null, false);
			int woundCarePlanCount = 0;
			LinearLayout woundPlanLayout = woundCareView.FindViewById<LinearLayout>(Resource.Id.layoutWoundCarePlan);
			
			// Runs first so that productView, the adapter and productsHeaderTextView are in place
			// before any product button can be clicked.
			CreateProductView();
			woundPlanLayout.AddView(CreateWoundCareHeader(woundCarePlanCount));
			woundCarePlanCount++;
			for (int i = 0; i < result.WoundCarePlanTopicsCount(); i++)
			{
				WoundCarePlanTopic woundCarePlanTopic = result.WoundCarePlanTopics(i);
				if (!woundCarePlanTopic.IsAWoundCareProductTopic())
				{
					woundPlanLayout.AddView(CreateWoundCareLabel(woundCarePlanTopic));
				}
				else
				{
					woundPlanLayout.AddView(CreateWoundCareHeader(woundCarePlanCount));
					woundPlanLayout.AddView(CreateWoundCareButton(woundCarePlanTopic,woundCarePlanCount));
					woundCarePlanCount++;
				}
			}		
		}
		
		void CreateProductView()
		{
			
			// Built once and reused for every product list; only the adapter's items and the
			// header text change.
			productView = LayoutInflater.Inflate(Resource.Layout.ProductCarePlanListView, null, false);
			ListView productListView = productView.FindViewById<ListView>(Resource.Id.productListView);
			productListAdapter = new ProductAdapter(this);
			
			View productFooter = LayoutInflater.Inflate(Resource.Layout.ProductCarePlanListFooter, null, false);
			TextView footerTextView = productFooter.FindViewById<TextView>(Resource.Id.textViewDisclaimer);
			footerTextView.Text = ProductConstants.AsterikText;
			// Passing false makes the footer and header rows non-selectable.
			productListView.AddFooterView(productFooter, null, false);
			
			View productHeader = LayoutInflater.Inflate(Resource.Layout.ProductCarePlanListHeader, null, false);
			productsHeaderTextView = productHeader.FindViewById<TextView>(Resource.Id.textViewHeading);
			productListView.AddHeaderView(productHeader, null, false);		
			
		}
		
		
		View CreateWoundCareLabel(WoundCarePlanTopic woundCarePlanTopic)
		{	
			// The topic's enum value is the index into this color array, so the array needs an
			// entry for every topic value.
			string[] colorsList = Resources.GetStringArray(Resource.Array.woundPanelColorsHex);

			var textView = CreateBaseTextView(false);
			// Adds a tab and bullet after each newline, so every line except the first is
			// bulleted. For example, "a\nb" becomes "a\n\t•b".
			textView.Text = woundCarePlanTopic.woundCareText.Replace(System.Environment.NewLine, 
			                                                         System.Environment.NewLine + "\t•");
			textView.SetBackgroundColor(Color.White);
			textView.SetTextColor(Color.ParseColor (colorsList [(int)woundCarePlanTopic.woundCarePlanTopic]));
			
			return textView;
		}
		
		
		View CreateWoundCareHeader(int woundProductCount)
		{
			var textView = CreateBaseTextView(false);
			// Indexed by the running count, so WoundPlanTitle needs one entry for header 0 and one
			// for each product topic.
			textView.Text = ResultConstants.WoundPlanTitle[woundProductCount];
			textView.SetBackgroundColor(Color.White);
			textView.SetTypeface(Typeface.DefaultBold, TypefaceStyle.Bold);
			return textView;
		}

		Button CreateWoundCareButton(WoundCarePlanTopic woundCarePlanTopic, int woundCarePlanCount)
		{
			// This local button is separate from the woundCarePlanButton field, which it hides
			// inside this method.
			Button woundCarePlanButton = new Button(this);

			// make gradient selections for button colorings...

			int[] buttonRes = new int[] {
				2130837609,
				2130837609,
				2130837609,
				Resource.Drawable.button_dressing,
				Resource.Drawable.button_treatment,
				Resource.Drawable.button_dressing,
				Resource.Drawable.button_treatment,
				Resource.Drawable.button_dressing,
				Resource.Drawable.button_cleansers
			};

			// set layout parameters for button
			int left = 15;
			int top = 5;
			int right = 15;
			int bottom = 5;
			var p = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, 
			                                      ViewGroup.LayoutParams.WrapContent);
			p.SetMargins(left, top, right, bottom);
			woundCarePlanButton.LayoutParameters = p; 

			// set content for button
			woundCarePlanButton.Text = woundCarePlanTopic.woundCareText;
			woundCarePlanButton.SetTextColor(Resources.GetColor(Android.Resource.Color.White));
			// buttonRes is indexed by the topic's enum value, the same way the label colors are.
			woundCarePlanButton.SetBackgroundResource(buttonRes[(int)woundCarePlanTopic.woundCarePlanTopic]);
            woundCarePlanButton.SetTextSize(ComplexUnitType.Dip, 15);

            // Convert 45dp to pixels it's 45 because .Resources.GetDimension(Resource.Dimension.buttonHeight)  was not working
            Display display = WindowManager.DefaultDisplay;
            DisplayMetrics metrics = new DisplayMetrics();
            display.GetMetrics(metrics);
            float logicalDensity = metrics.Density;
            // Converts dp to pixels and rounds to nearest. At density 2.0 that is 45*2+0.5 = 90.5,
            // which becomes 90. At 1.5 it is 68.
            int buttonHeight = (int)(45 * logicalDensity + 0.5f);
            woundCarePlanButton.SetHeight(buttonHeight);
           
			// add button to list of wound care plans
			woundCarePlans.Add(woundCarePlanCount,woundCarePlanTopic.products);


			// Each lambda captures this call's count and topic. Dictionary.Add above throws on a
			// repeated key, but within one build the counts only go up, so every key is new.
			woundCarePlanButton.Click += (object sender, EventArgs e) => 
			{
				UpdateResultStateForProductView(woundCarePlanCount);
				ShowProductView(woundCarePlanTopic.products);
			};    

			return woundCarePlanButton;
		}

		void UpdateResultStateForProductView(int woundCarePlanCount)
		{
			// Count 1 maps to cleansers and 2 to primary dressing. Every other count maps to the
			// secondary dressing state.
			if (woundCarePlanCount == 1) {
				resultState = ResultState.ResultState_WoundCleansers;
				productsHeaderTextView.Text = Resources.GetString (Resource.String.titleSecondCleanse);
			} else if (woundCarePlanCount == 2) {
				resultState = ResultState.ResultState_PrimaryDressing;
				productsHeaderTextView.Text = Resources.GetString (Resource.String.titlePrimaryDressing);
			} else {
				resultState = ResultState.ResultState_SecondaryDressing;
				productsHeaderTextView.Text = Resources.GetString (Resource.String.titlePrimaryDressing);
			}
		}

		/// <summary>
		/// Runs while woundCareView is showing. Removing productView (if present) and resultsView
		/// leaves woundCareView as the only child, so adding productView makes it the next child
		/// and ShowNext slides it in.
		/// </summary>
		void ShowProductView (List<WoundCarePlanProduct> products)
		{
			productListAdapter.items = products;
			ListView productListView = productView.FindViewById<ListView> (Resource.Id.productListView);
			productListView.Adapter = productListAdapter;
			viewSwitcher.RemoveView (productView);
			viewSwitcher.RemoveView (resultsView);
			viewSwitcher.AddView (productView);
			viewSwitcher.SetInAnimation (this, Resource.Animation.slide_in_right);
			viewSwitcher.SetOutAnimation (this, Resource.Animation.slide_out_left);
			viewSwitcher.ShowNext ();
		}			
		/// <summary>
		/// From results, back leaves the activity. From the plan it returns to results, and from
		/// products it returns to the plan. On any other view it does nothing.
		/// </summary>
		public override void OnBackPressed()
		{
			if (viewSwitcher.CurrentView == resultsView)
				base.OnBackPressed();
			else if (viewSwitcher.CurrentView == woundCareView)
			{
				// Removing productView makes room for resultsView as the second child before
				// sliding back.
				if (productView != null)
					viewSwitcher.RemoveView(productView);
                if (viewSwitcher.NextView != resultsView)
                {
				    viewSwitcher.RemoveView(viewSwitcher.NextView);
				    viewSwitcher.AddView(resultsView);
                }
				// Re-enables the button that WoundCarePlanClicked disabled.
				woundCarePlanButton.Clickable = true;
				resultState = ResultState.ResultState_Main;
				viewSwitcher.SetInAnimation(this, Resource.Animation.slide_in_left);
				viewSwitcher.SetOutAnimation(this, Resource.Animation.slide_out_right);
				viewSwitcher.ShowNext();
			}
			else if (viewSwitcher.CurrentView == productView)
			{
				// Removing and re-adding woundCareView makes sure it is present and comes after
				// productView, so ShowNext brings it back.
				viewSwitcher.RemoveView(woundCareView);
				viewSwitcher.AddView(woundCareView);
				resultState = ResultState.ResultState_WoundCare;
				viewSwitcher.SetInAnimation(this, Resource.Animation.slide_in_left);
				viewSwitcher.SetOutAnimation(this, Resource.Animation.slide_out_right);
				viewSwitcher.ShowNext();
			}
		}
	}


	/// <summary>
	/// Shows WoundCarePlanProduct rows. items must be set before the list asks for Count, and rows
	/// are display-only because IsEnabled always returns false.
	/// </summary>
	public class ProductAdapter : BaseAdapter 
	{
		Activity context;
		public List<WoundCarePlanProduct> items;


		public ProductAdapter(Activity context)
		{
			this.context = context;
		}

		public override int Count 
		{
			get {return items.Count;}
		}

		public override bool IsEnabled(int position)
		{
			return false;
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// Returns the position itself, boxed as a Java object. GetItemAtPosition is the call
			// that returns the product.
			return position;
		}

		public override long GetItemId(int position)
		{
			return position;
		}
		
		/// <summary>
		/// The second SetTextColor replaces indexColor with title. The margins are only top and
		/// bottom.
		/// </summary>
		TextView CreateBaseTextView()
		{
			var textView = new TextView(context);
			
			textView.SetMinHeight(20);
			textView.SetTextColor(context.Resources.GetColor(Resource.Color.indexColor));
			textView.SetTextSize (ComplexUnitType.Dip, 15);
			textView.SetTextColor(context.Resources.GetColor(Resource.Color.title));
			textView.SetBackgroundColor(Color.White);	
			
			int top = 5;
			int bottom = 5;
			
			var p = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
			
			p.SetMargins(0, top, 0, bottom);
			textView.LayoutParameters = p; 	
			return textView;
		}

		/// <summary>
		/// Uses a view holder: a recycled row keeps its looked-up children in Tag. Every branch
		/// below resets the icon, listener, visibility and child views, so a recycled row never
		/// keeps the previous product's link or descriptions.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = convertView;

			ProductHolder holder = null;
			//If view has not been constructed properly, construct it.
			if (view == null)
			{
				var vi = context.LayoutInflater;
				view = vi.Inflate(Resource.Layout.ProductCarePlanListItem,parent,false);
				holder = new ProductHolder();
				holder.imgIcon = view.FindViewById<ImageView>(Resource.Id.imageViewProduct);
				holder.txtName = view.FindViewById<TextView>(Resource.Id.textViewProduct);
				holder.llDescriptions = view.FindViewById<LinearLayout>(Resource.Id.linearlayoutDescriptions);
				
				view.Tag = holder;
			}
			else
				holder = (ProductHolder)view.Tag;


			//Row initialization
			var product = items[position];
			// The helper returns a SpannableString, so the name is set with the Spannable buffer
			// type.
			holder.txtName.SetText(SuperScriptSpannableHelper.getSpannableSuperScriptString(product.productName), 
			                       TextView.BufferType.Spannable);
			if (product.productUrl != null)
			{
				holder.txtName.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.openwebsiteicon, 0,0,0);
				// Only products that have a URL get the link icon and a click handler.
				holder.txtName.SetOnClickListener(new URLOnClickListener(product.productUrl,context));
			}
			else
			{
				holder.txtName.SetCompoundDrawablesWithIntrinsicBounds(0, 0, 0, 0);
				//The null stops the click.
				holder.txtName.SetOnClickListener(null);
			}
				
			
			if (product.productDescriptions != null)
			{
				holder.llDescriptions.Visibility = ViewStates.Visible;
				// Clears any description views left over from the product this recycled row showed
				// before.
				holder.llDescriptions.RemoveAllViews();
				product.productDescriptions.ForEach(description =>
					{	
						TextView textView = CreateBaseTextView();
						// The bullet is only added when there is more than one description.
						if (product.productDescriptions.Count > 1)
							textView.Text = "•" + description;
						else
							textView.Text = description;
						SpannableString str = SuperScriptSpannableHelper.getSpannableSuperScriptString(textView.Text);

						// Shows the text after the last '*' in the small style. For "Size 10cm*see
						// note", "see note" becomes small. With no '*', i is -1 and the span
						// covers the whole string; with '*' as the last character, nothing is
						// changed.
						int i = str.ToString().LastIndexOf("*");
						if (i != (str.ToString().Length-1))
						{
							str.SetSpan( new TextAppearanceSpan(context,Resource.Style.TextAppearance_Small), i+1, str.ToString().Length, SpanTypes.ExclusiveExclusive);
						}
						textView.SetText(str, TextView.BufferType.Spannable);
						holder.llDescriptions.AddView(textView);
					});
			}
			else
				holder.llDescriptions.Visibility = ViewStates.Gone;



			if (product.productImage != null)
			{
				holder.imgIcon.Visibility = ViewStates.Visible;
				// The image name is turned into a drawable id by GetResourceIdForImage, which
				// throws for unknown names.
				holder.imgIcon.SetImageResource(GetResourceIdForImage(product.productImage));
			}
			else
			{
				holder.imgIcon.Visibility = ViewStates.Gone;
			}

			return view;
		}

		public WoundCarePlanProduct GetItemAtPosition(int position)
		{
			return items[position];
		}

		/// <summary>
		/// Subclasses Java.Lang.Object so an instance can be stored in View.Tag.
		/// </summary>
		class ProductHolder : Java.Lang.Object
		{
			public ImageView imgIcon;
			public TextView txtName;
			public LinearLayout llDescriptions;
		}
		
		/// <summary>
		/// Maps image file names from product data to drawable ids by exact, case-sensitive string
		/// match. Any new image name needs an entry here.
		/// </summary>
		private int GetResourceIdForImage(string imageName)
		{
			if (imageName == "AQAgBoxandProductsmcopy.png")
				return Resource.Drawable.aQAgBoxandProductsmcopy;
			if (imageName == "AqAgribbonclippdsmcopy.png")
				return Resource.Drawable.aqAgribbonclippdsmcopy;
			if (imageName == "AQFoamAdhesBoxBaresm.png")
				return Resource.Drawable.aQFoamAdhesBoxBaresm;
			if (imageName == "AQUACELAgSurgical.jpg")
				return Resource.Drawable.aQUACELAgSurgical;
			if (imageName == "AQUACElExtra.png")
				return Resource.Drawable.aQUACElExtra;
			if (imageName == "AQUACELSurgical.png")
				return Resource.Drawable.aQUACELSurgical;
			if (imageName == "AQUACELwithproductsmcopy.png")
				return Resource.Drawable.aQUACELwithproductsmcopy;
			if (imageName == "CarboFLEX.png")
				return Resource.Drawable.carboFLEX;
			if (imageName == "CombiDERM_ACD.png")
				return Resource.Drawable.combiDERM_ACD;
			if (imageName == "Combiderm_NA.jpg")
				return Resource.Drawable.combiderm_NA;
			if (imageName == "CalmeToIcon.png")
				return Resource.Drawable.calmeToIcon;
			if (imageName == "DuoDERM_CGF.jpg")
				return Resource.Drawable.duoDERM_CGF;
			if (imageName == "DuoDERM_CGF_Border.jpg")
				return Resource.Drawable.duoDERM_CGF_Border;
			if (imageName == "DuoDERM_Extra_Thin.jpg")
				return Resource.Drawable.duoDERM_Extra_Thin;
			if (imageName == "DuoDERM_Hydroactive.jpg")
				return Resource.Drawable.duoDERM_Hydroactive;
			if (imageName == "DuoDERM_Signal.jpg")
				return Resource.Drawable.duoDERM_Signal;
			if (imageName == "Kaltostat.jpg")
				return Resource.Drawable.kaltostat;
			if (imageName == "Kaltostat_Rope.jpg")
				return Resource.Drawable.kaltostat_Rope;
			if (imageName == "Versiva_XC.jpg")
				return Resource.Drawable.versiva_XC;
			if (imageName == "safcleans.png")
				return Resource.Drawable.saf_cleans; 
			if (imageName == "shurclens.png")
				return Resource.Drawable.shur_clens; 



            // An unknown name throws, which stops GetView for that row.
            throw new System.Exception("No Id for image " + imageName);
        }
		

	}
}
