/*
 * Takes the user through a questionnaire one question at a time. Each question is drawn into a
 * newly inflated view, and a ViewSwitcher slides that view in. Answer taps go both to the
 * questionnaire and to a parallel list of answer ints. When the questionnaire reports that there
 * is no next question, the list is handed to ResultActivity. The list is saved across recreation
 * and replayed into a new questionnaire, and its length decides whether the Previous and Start
 * Over items appear.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Text;
using Android.Support.V7.App;

using Android.Gms.Analytics;
using Android.Util;
using Android.Gms.Analytics.HitBuilders;
using Android.Content.PM;

using com.CalmeTo.Core;

namespace com.CalmeTo.android.Application
{
	[Activity (Label = "CalmeTo", Theme = "@style/Main")]			
	public class QuestionActivity : AppCompatActivity, IPreviousAwareActivity, IStartOverAwareActivity
	{
		Questionnaire questionnaire;
		/// <summary>
		/// Holds the answers given so far, in order, as ints cast from AnswerChoice. Saved state,
		/// the results extra and the menu all read this list.
		/// </summary>
		List<int> questionAnswers;

		/// <summary>
		/// currentView is the question on screen and offscreenView is the one it replaced. The
		/// switcher never holds more than these two, because the old offscreen view is removed
		/// before each new one is added.
		/// </summary>
		View currentView;
		View offscreenView;
		ViewSwitcher viewSwitcher;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.Question);
            // force orientation to portrait
            RequestedOrientation = ScreenOrientation.SensorPortrait;

            questionnaire = new Questionnaire ();
			questionAnswers = new List<int> ();
			// Restored answers are replayed in their original order so the new questionnaire
			// reaches the same question as before. For example, a saved array of two values calls
			// SetAnswer twice before the first view is drawn.
			if (bundle != null) {
				int[] answers = bundle.GetIntArray ("Answers");
				for (int i = 0; i < answers.Length; i++) {
					questionnaire.SetAnswer ((AnswerChoice)answers [i]);
					questionAnswers.Add (answers [i]);
				}
			}

			viewSwitcher = FindViewById<ViewSwitcher>(Resource.Id.ViewSwitcher);
			currentView = LayoutInflater.Inflate (Resource.Layout.QuestionItem, null, false);
			UpdateQuestionInView (currentView);
			viewSwitcher.AddView (currentView);
		}

		protected override void OnResume()
		{
			base.OnResume ();

			// The visible question is redrawn on every resume. This replaces its answer buttons
			// with new ones, so the button disabled by a tap is gone after returning from
			// ResultActivity.
			UpdateQuestionInView (currentView);
		}

		protected override void OnSaveInstanceState (Bundle outState)
		{
			outState.PutIntArray ("Answers", questionAnswers.ToArray());

			base.OnSaveInstanceState (outState);
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			// The menu is rebuilt from scratch because UpdateQuestionInView calls
			// SupportInvalidateOptionsMenu after every redraw.
			menu.Clear ();

			// Only show previous and start over buttons if we are past the first question
			if (questionAnswers.Count >= 1) {
				var previousMenuItem = menu.Add ("Previous");
				previousMenuItem.SetShowAsAction (ShowAsAction.IfRoom | ShowAsAction.WithText);
				previousMenuItem.SetOnMenuItemClickListener (new OnPreviousClickListener (this));

				var startOverMenuItem = menu.Add ("Start Over");
				startOverMenuItem.SetShowAsAction (ShowAsAction.IfRoom | ShowAsAction.WithText);
				startOverMenuItem.SetOnMenuItemClickListener (new OnStartOverClickListener (this));
			}

			return true;
		}

		public void PreviousQuestion() 
		{
			// Nothing happens if the questionnaire refuses to step back. Otherwise the last answer
			// is dropped, and the earlier question is drawn into a new view that enters from the
			// left.
			if (questionnaire.GoToPreviousQuestion ()) {
				questionAnswers.RemoveAt (questionAnswers.Count - 1);

				if (offscreenView != null) {
					viewSwitcher.RemoveView (offscreenView);
				}
					
				offscreenView = LayoutInflater.Inflate (Resource.Layout.QuestionItem, null, false);
				UpdateQuestionInView (offscreenView);
				viewSwitcher.AddView (offscreenView);

				var temp = currentView;
				currentView = offscreenView;
				offscreenView = temp;

				viewSwitcher.SetInAnimation (this, Resource.Animation.enter_left);
				viewSwitcher.SetOutAnimation (this, Resource.Animation.leave_right);
				viewSwitcher.ShowNext ();
			}
		}
			
		public void StartOver()
		{
			// A new instance is started and this one is finished, so the questionnaire begins
			// empty because the new OnCreate gets no saved bundle.
			var questionIntent = new Intent (this, typeof(QuestionActivity));
			StartActivity (questionIntent);
			Finish ();
		}

		public void UpdateQuestionInView(View view) 
		{
			// QuestionText
			var questionTextView = view.FindViewById<TextView> (Resource.Id.QuestionText);

			// Tracking - show new question
			var gaTracker = GoogleAnalyticsTracker.GetTracker(this.ApplicationContext);
			// A screen view is sent on each draw, including the redraw in OnResume, so one
			// question can be reported more than once.
			gaTracker.SetScreenName("Question " + questionnaire.GetCurrentQuestionCount());
			gaTracker.Send(new ScreenViewBuilder().Build());

			Question question = questionnaire.GetCurrentQuestion ();
			string questionText = question.GetQuestionText ();
			if (questionText != null && questionText != String.Empty) {
				questionTextView.Text = question.GetQuestionText ();
				questionTextView.Visibility = ViewStates.Visible;
			} else {
				questionTextView.Visibility = ViewStates.Gone;
			}

			// AdditionalText
			var additionalTextView = view.FindViewById<TextView> (Resource.Id.AdditionalText);
			// Both extra text views are cleared and hidden first because the same view is redrawn
			// on resume. Then at most one of them is filled below.
			additionalTextView.Text = string.Empty;
			additionalTextView.Visibility = ViewStates.Gone;

			var footnoteTextView = view.FindViewById<TextView> (Resource.Id.FootnoteText);
			footnoteTextView.Text = string.Empty;
			footnoteTextView.Visibility = ViewStates.Gone;

			if (question.GetAdditionalTextCount() > 0) {
				if (question.AdditionalTextIsFootnoteText ()) {
					footnoteTextView.Visibility = ViewStates.Visible;
					footnoteTextView.Text = GetFullAdditionalText(question);
				} else {
					additionalTextView.Visibility = ViewStates.Visible;
					additionalTextView.Text = GetFullAdditionalText (question);
				}
			}  

			// AnswerGroup
			LinearLayout answersGroup = view.FindViewById<LinearLayout > (Resource.Id.AnswerGroup);
			answersGroup.RemoveAllViews ();

			AnswerGroup questionAnswerGroup = question.AnswerGroup;
			int count = questionAnswerGroup.GetAnswerCount ();
			for (int i = 0; i < count; i++) {
				View answerView = LayoutInflater.Inflate (Resource.Layout.AnswerItem, null, false);
				Core.Answer answer = questionAnswerGroup.GetAnswer (i);
				Button answerButton = answerView.FindViewById<Button> (Resource.Id.AnswerButton);
				answerButton.Text = answer.AnswerText ();
				answerButton.Click += delegate {
					// The tapped button is disabled so a second tap on it cannot record the same
					// answer twice.
					answerButton.Clickable = false;

					// A true result is treated as meaning there is a next question: it is drawn
					// off screen, the switcher slides to it, and the two references swap. Trace: A
					// is shown; a tap draws B and shows it, leaving current=B and offscreen=A; the
					// next tap removes A before adding C.
					if (questionnaire.SetAnswer (answer.AnswerChoice)) {
						questionAnswers.Add ((int)answer.AnswerChoice);

						if (offscreenView != null) {
							viewSwitcher.RemoveView (offscreenView);
						}

						offscreenView = LayoutInflater.Inflate (Resource.Layout.QuestionItem, null, false);
						UpdateQuestionInView (offscreenView);
						viewSwitcher.AddView (offscreenView);

						viewSwitcher.SetInAnimation (this, Resource.Animation.enter_right);
						viewSwitcher.SetOutAnimation (this, Resource.Animation.leave_left);
						viewSwitcher.ShowNext ();

						var temp = currentView;
						currentView = offscreenView;
						offscreenView = temp;

					} else {
						// The final answer is appended before the extra is built, so
						// ResultActivity receives every answer, the last one included.
						questionAnswers.Add ((int)answer.AnswerChoice);

						var resultIntent = new Intent (this, typeof(ResultActivity));
						resultIntent.PutExtra ("Answers", questionAnswers.ToArray());
						StartActivityForResult (resultIntent, 0);
					}
				};
				answersGroup.AddView (answerView);
			}

			SupportInvalidateOptionsMenu ();
		}

		private string GetFullAdditionalText(Question question)
		{
			// Each piece ends with a blank line, so pieces "x" and "y" give "x\n\ny\n\n", with the
			// trailing break included.
			string fullAdditionalText = string.Empty;

			for (int i = 0; i < question.GetAdditionalTextCount (); i++) {
				fullAdditionalText += PreprocessAdditionalText (question, i);
				fullAdditionalText += "\n\n";
			}

			return fullAdditionalText;
		}

		protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
		{
			// Check if the result from the ResultActivity is ok meaning the start over button was selected
			if (resultCode == Android.App.Result.Ok) {
				StartOver ();
			} else if (resultCode == Android.App.Result.Canceled) {
				// Cancel drops the answer appended just before ResultActivity was launched, so the
				// menu and saved state no longer count it.
				questionAnswers.RemoveAt (questionAnswers.Count - 1);
			}
		}

		private string PreprocessAdditionalText(Question question, int textNum)
		{
			AdditionalLanguage additionalLanguage = question.GetAdditionalLanguageName (textNum);
			// The name and the text are looked up by the same index, so textNum must be below
			// GetAdditionalTextCount.
			string additionalText = question.GetAdditionalText (textNum);

			if (additionalLanguage == AdditionalLanguage.AdditionalText_Goals_3) {
				// For the goals of patient care list, a bullet is placed after each platform
				// newline, so "a\nb" becomes "a\n•b"; the first line gets no bullet.
				additionalText = additionalText.Replace (System.Environment.NewLine, System.Environment.NewLine + "•");
			}

			return additionalText;
		}
	}
}
