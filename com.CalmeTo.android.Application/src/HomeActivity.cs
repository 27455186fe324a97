/*
 * Builds the portrait-only home screen, which has four buttons: one shows the terms text in a
 * dialog, two start the research and questionnaire activities, and one passes a training address
 * from resources to whatever app can view it. Terms and training taps, and every return of this
 * screen to the foreground, are sent to the analytics tracker as named screen views.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Gms.Analytics;
using Android.Util;
using Android.Gms.Analytics.HitBuilders;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Graphics;
using Android.Content.PM;
using Android.Net;
namespace com.CalmeTo.android.Application
{
    [Activity(Label = "CalmeTo", Theme = "@style/Main")]
    public class HomeActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The layout must be set before the FindViewById calls below, because they look up
            // views inside it.
            SetContentView(Resource.Layout.Home);
            // force orientation to portrait
            RequestedOrientation = ScreenOrientation.SensorPortrait;

            var termsOfUseButton = FindViewById<Button>(Resource.Id.TermsOfUseButton);
            termsOfUseButton.Click += delegate
            {
                // The full terms string is loaded from resources and passed to the dialog, which
                // is shown over this activity through the support fragment manager under a fixed
                // tag.
                LongTextDialog fragment = new LongTextDialog(Resources.GetString(Resource.String.TermsAndConditions));
                fragment.Cancelable = true;
                fragment.SetStyle((int)DialogFragmentStyle.Normal, Resource.Style.MyDialog);
                fragment.Show(this.SupportFragmentManager, "FragmentLongTextDialog");

                // Tracking - show Terms of Use
                var gaTracker = GoogleAnalyticsTracker.GetTracker(this.ApplicationContext);
                gaTracker.SetScreenName("Terms of Use");
                gaTracker.Send(new ScreenViewBuilder().Build());
            };

            var researchButton = FindViewById<Button>(Resource.Id.ResearchButton);
            researchButton.Click += delegate
            {
                StartActivity(typeof(ResearchActivity));
            };

            var skinToSkinQuestionnaireButton = FindViewById<Button>(Resource.Id.SkinToSkinQuestionnaireButton);
            skinToSkinQuestionnaireButton.Click += delegate
            {
                StartActivity(typeof(QuestionActivity));
            };

            var trainingButton = FindViewById<Button>(Resource.Id.TrainingButton);
            // The button's label is replaced by the helper's spannable version of that same text,
            // and the Spannable buffer type keeps the spans on it.
            trainingButton.SetText(SuperScriptSpannableHelper.getSpannableSuperScriptString(trainingButton.Text), TextView.BufferType.Spannable);
            trainingButton.Click += delegate
            {
                var gaTracker = GoogleAnalyticsTracker.GetTracker(this.ApplicationContext);
                gaTracker.SetScreenName("Training");
                gaTracker.Send(new ScreenViewBuilder().Build());

                var trainingUri = Android.Net.Uri.Parse(Resources.GetString(Resource.String.TrainingURL));
                // ActionView lets Android choose the app, so the training page opens outside this
                // app.
                var trainingIntent = new Intent(Intent.ActionView, trainingUri);
                this.StartActivity(trainingIntent);
            };
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // No items are added, and returning true still lets the empty menu be shown.
            return true;
        }

        protected override void OnResume()
        {
            base.OnResume();

            // This runs on every resume, so coming back from any of the screens above records
            // another Home view.
            var gaTracker = GoogleAnalyticsTracker.GetTracker(this.ApplicationContext);
            gaTracker.SetScreenName("Home");
            gaTracker.Send(new ScreenViewBuilder().Build());
        }
    }
}
