/*
 * Drives the app end to end through a simulated Device built from the app's assembly. Each test
 * starts an activity, feeds text commands such as tap, back, menu, rotate and home, and checks the
 * rendered screen text, the logged analytics hits and the intents sent out. Phone starts one
 * activity and hands back its first screen, and Do runs commands in order and keeps only the last
 * screen. AtResults walks the whole questionnaire so several tests share the results page as their
 * starting point. Every test builds its own Device, so no state carries from one test to the next.
 */
using System;
using System.Linq;
using Android.StandIn;
using com.CalmeTo.android.Application;
using Xunit;

namespace CalmeTo.Tests
{
	/// <summary>Each job of the app, driven through the device from the screen it starts at.</summary>
	public class DeviceTests
	{
		/// <summary>
		/// Loading from the assembly that holds HomeActivity makes every activity of the app
		/// reachable, and the given activity is started directly, without passing through the
		/// splash.
		/// </summary>
		static Device Phone(Type activity, out string screen)
		{
			var device = new Device(typeof(HomeActivity).Assembly);
			screen = device.Start(activity);
			return device;
		}

		/// <summary>
		/// All commands go to the same device in order, and only the screen after the last one is
		/// returned; with no commands the result stays null.
		/// </summary>
		static string Do(Device device, params string[] commands)
		{
			string screen = null;
			foreach (string command in commands)
				screen = device.Do(command);
			return screen;
		}

		/// <summary>
		/// Answers are joined by '|' so AtResults can split them into separate tap commands, one
		/// command per element, leading from the questionnaire's opening page to the results page.
		/// </summary>
		const string ShallowUndermined = "tap Continue Wound Assessment|tap Dry-minimal moisture|tap ≤ 25%|tap Full-thickness|tap Yes|tap Healthy/reddened|tap Undermined";

		/// <summary>
		/// The screen out-parameter is first set to the opening page by Phone, then overwritten
		/// with the results page reached after the last answer.
		/// </summary>
		static Device AtResults(out string screen)
		{
			var device = Phone(typeof(QuestionActivity), out screen);
			screen = Do(device, ShallowUndermined.Split('|'));
			return device;
		}

		/// <summary>
		/// Start with no activity begins at the splash, so two screenviews, Splash then Home, are
		/// logged in that order before the home buttons are checked.
		/// </summary>
		[Fact]
		public void StartsAtHomeAfterTheSplash()
		{
			var device = new Device(typeof(HomeActivity).Assembly);
			string screen = device.Start();
			Assert.Contains("  #TermsOfUseButton [Terms of Use]\n  #ResearchButton [Research]\n  #SkinToSkinQuestionnaireButton [Wound Assessment]\n", screen);
			Assert.Equal(new[] { "screenview Splash", "screenview Home" }, device.Hits);
			// The splash keeps no history: back from home leaves the app.
			Assert.Equal("(the app is closed)\n", device.Do("back"));
		}

		/// <summary>
		/// The dialog must come back unchanged after rotate and must close both through its Close
		/// button and through back; tapping by the id TermsOfUseButton opens it just as tapping its
		/// label does.
		/// </summary>
		[Fact]
		public void TermsOfUseDialogSurvivesRotationAndCloses()
		{
			var device = Phone(typeof(HomeActivity), out _);
			string dialog = "-- dialog: Consulting References --\n  #text This app supports the assessment of wounds";
			Assert.Contains(dialog, device.Do("tap Terms of Use"));
			Assert.Equal("screenview Terms of Use", device.Hits.Last());
			Assert.Contains(dialog, device.Do("rotate"));
			Assert.DoesNotContain("dialog", device.Do("tap Close"));
			device.Do("tap TermsOfUseButton");
			Assert.DoesNotContain("dialog", device.Do("back"));
			Assert.Contains("#TermsOfUseButton", device.Screen());
		}

		/// <summary>
		/// The button opens no screen of its own: the test expects exactly one VIEW intent, while
		/// the Training screenview is still logged.
		/// </summary>
		[Fact]
		public void TrainingOpensItsPage()
		{
			var device = Phone(typeof(HomeActivity), out string screen);
			Assert.Contains("#TrainingButton [CalmeTo^(®) Training]", screen);
			device.Do("tap TrainingButton");
			Assert.Equal(new[] { "android.intent.action.VIEW http://woundcare.example/training/" }, device.SentIntents);
			Assert.Equal("screenview Training", device.Hits.Last());
		}

		/// <summary>
		/// References replaces the research page, so its title is absent until back restores it;
		/// the chart and the table both open in landscape.
		/// </summary>
		[Fact]
		public void ResearchShowsItsSummaryReferencesGuidelineChartAndTable()
		{
			var device = Phone(typeof(ResearchActivity), out string screen);
			Assert.Contains("#app_title CalmeTo^(®) Wound Care Algorithm", screen);
			Assert.Contains("#endpoints Endpoints.{Regular: Wound closure, time to healing and cost of care}", screen);
			Assert.Contains("#guideline [CalmeTo^(®) Guideline]", screen);

			string references = device.Do("tap References");
			Assert.Contains("1. Wound care algorithm study report.", references);
			Assert.DoesNotContain("#app_title", references);
			Assert.Contains("#app_title", device.Do("back"));

			device.Do("tap guideline");
			// Single also checks that the guideline tap sent exactly one intent.
			Assert.StartsWith("android.intent.action.VIEW http://www.guidelines.gov/", device.SentIntents.Single());
			Assert.Contains("== CalmeTo == (landscape)\n  <image chart>", device.Do("tap bycondition"));
			Assert.Contains("#reportsummary", device.Do("back"));
			Assert.Contains("(landscape)\n  <image table>", device.Do("tap reportsummary"));
			Assert.Equal("screenview Research", device.Hits.Last());
		}

		/// <summary>
		/// The opening page shows the goals text without a QuestionText or a menu, so asking for
		/// Previous there is rejected rather than acted on.
		/// </summary>
		[Fact]
		public void QuestionnaireAsksEachQuestionWithItsTextsAndMenu()
		{
			var device = Phone(typeof(QuestionActivity), out string screen);
			Assert.Contains("GOALS OF PATIENT CARE:\n", screen);
			Assert.Contains("•Reduce risk factors", screen);
			Assert.DoesNotContain("#QuestionText", screen);
			// Previous at the first question: no menu, nothing happens.
			Assert.DoesNotContain("menu:", screen);
			Assert.StartsWith("?? no menu item Previous", device.Do("menu Previous"));

			// Four taps past the opening page reach question 5, which has a footnote and the
			// Previous and Start Over menu.
			screen = Do(device, "tap Continue Wound Assessment", "tap Moist-moderately exuding", "tap ≤ 25%", "tap Superficial or partial thickness");
			Assert.Contains("menu: Previous | Start Over\n  #QuestionText If this is a partial thickness wound, is it shallow?*\n"
			                + "  #AnswerButton [Yes]\n  #AnswerButton [No]\n  #FootnoteText *Actual depth will vary", screen);
			Assert.Equal("screenview Question 5", device.Hits.Last());
			// Rotation must leave the question page's text exactly as it was.
			screen = device.Screen();
			device.Do("rotate");
			Assert.Equal(screen, device.Screen());
			// Previous steps back one question at a time, and Start Over returns to the opening
			// page with no history left, so back then closes the app.
			Assert.Contains("#QuestionText Assess Depth of Wound", device.Do("menu Previous"));
			Assert.Contains("#QuestionText Assess Percentage Necrotic Tissue", device.Do("menu Previous"));
			Assert.Contains("GOALS OF PATIENT CARE:", device.Do("menu Start Over"));
			Assert.Equal("(the app is closed)\n", device.Do("back"));
		}

		/// <summary>
		/// The results list shows one row per goal; the care plan dialogs close either by Close or
		/// by back before the next one opens.
		/// </summary>
		[Fact]
		public void ResultShowsGoalsCarePlanDialogsAndTheWoundCarePlan()
		{
			var device = AtResults(out string screen);
			Assert.Contains("== Results ==\nmenu: Contact Us | Start Over\n  row 0:\n    #textViewContactUsItem •Clean the wound bed\n"
			                + "  row 1:\n    #textViewContactUsItem •Provide a moist wound environment\n"
			                + "  row 2:\n    #textViewContactUsItem •Prevent premature wound closure\n", screen);
			Assert.Equal("screenview Results", device.Hits.Last());

			string plan = device.Do("tap Patient Care Plan");
			Assert.Contains("-- dialog: Patient Care Plan --\n  Reduce Risk Factors\n", plan);
			Assert.Contains("  Arterial Ulcers\n", plan);
			device.Do("tap Close");
			Assert.Contains("-- dialog: Expected Outcomes --\n  The wound bed is clean.", device.Do("tap Expected Outcomes"));
			device.Do("back");
			Assert.Contains("-- dialog: Causes of Delayed Healing --\n  Infection\n", device.Do("tap Causes of Delayed Healing"));
			device.Do("tap Close");

			Assert.Contains("  Wound Care Plan\n  Cleanse Wound\n  \t•Cleanse at each dressing change.\n  \t•Use a wound cleanser or saline.\n"
			                + "  Step 1: Cleanse\n  [Wound Cleansers]\n  Step 2: Primary Dressing\n  [Wound Hydration]\n"
			                + "  Step 3: Secondary Dressing\n  [Moisture Retentive Dressing]\n", device.Do("tap Wound Care Plan"));
		}

		[Fact]
		public void ProductPagesListTheProductsAndOpenTheirLinks()
		{
			var device = AtResults(out _);
			device.Do("tap Wound Care Plan");
			// Each product row pairs an image with a name, and the page ends with the disclaimer
			// after the last product.
			string products = device.Do("tap Wound Cleansers");
			Assert.Contains("  #textViewHeading Cleanse\n  row 0:\n    #imageViewProduct <image saf_cleans>\n", products);
			Assert.EndsWith("#textViewProduct Saline\n  #textViewDisclaimer *See package insert for complete Instructions for Use.\n", products);
			device.Do("tap SAF-Clens® AF dermal wound cleanser");
			Assert.Equal(new[] { "android.intent.action.VIEW " + com.CalmeTo.Core.ProductConstants.SafClens.productUrl }, device.SentIntents);
			// Saline has no page.
			Assert.StartsWith("(nothing happens)", device.Do("tap Saline"));
			Assert.Single(device.SentIntents);

			// Back then walks the stack in reverse: the dressing page, the wound care plan, the
			// results, and the last question.
			Assert.Contains("#textViewHeading Dressing\n  row 0:\n    #imageViewProduct <image duoDERM_Extra_Thin>",
			                Do(device, "back", "tap Moisture Retentive Dressing"));
			Assert.Contains("[Wound Hydration]", device.Do("back"));
			Assert.Contains("#woundCarePlanButton", device.Do("back"));
			Assert.Contains("#AnswerButton [Undermined]", device.Do("back"));
		}

		/// <summary>
		/// Back from the results returns to the last question, and a different answer there must
		/// produce a new plan whose primary dressing changes.
		/// </summary>
		[Fact]
		public void BackFromTheResultDropsTheLastAnswerForAnother()
		{
			var device = AtResults(out _);
			device.Do("back");
			string screen = device.Do("tap Healthy");
			// The activity on top now carries the answers as an int array extra named Answers,
			// expected to hold seven entries.
			Assert.Equal(7, device.Top.Intent.GetIntArrayExtra("Answers").Length);
			Assert.Contains("•Provide a moist wound environment\n  #planOfCareButton", screen);
			Assert.Contains("  Step 2: Primary Dressing\n  [Moisture Retentive Dressing]\n", device.Do("tap Wound Care Plan"));
		}

		[Fact]
		public void ContactUsCallsWritesOrOpensTheWebsite()
		{
			var device = AtResults(out _);
			string dialog = device.Do("menu Contact Us");
			Assert.Contains("-- dialog: Contact Us --\n  row 0:\n    #contactText Call for general help\n", dialog);
			// Leaving the app and coming back, twice, keeps the dialog's rows.
			Assert.Equal(dialog, Do(device, "home", "home").Replace(">> analytics: screenview Results\n", ""));
			Do(device, "tap Call for general help", "tap E-mail for a sample", "tap Order a product online");
			// Each contact row sends one intent of its own kind, in the order tapped: a call, an
			// e-mail with subject and type, and a web page.
			Assert.Equal(new[] {
				"android.intent.action.CALL tel:5550100",
				"android.intent.action.SEND android.intent.extra.EMAIL=help@woundcare.example android.intent.extra.SUBJECT=Help requested type=message/rfc822",
				"android.intent.action.VIEW http://woundcare.example/" }, device.SentIntents);
		}

		/// <summary>
		/// Start Over replaces the history, so the opening page has no menu and back closes the app
		/// instead of returning to the results.
		/// </summary>
		[Fact]
		public void StartOverFromTheResultBeginsANewQuestionnaire()
		{
			var device = AtResults(out _);
			string screen = device.Do("menu Start Over");
			Assert.Contains("== CalmeTo ==\n  #AdditionalText MEDICAL DIAGNOSIS:", screen);
			Assert.DoesNotContain("menu:", screen);
			Assert.Equal("(the app is closed)\n", device.Do("back"));
		}

		/// <summary>
		/// Rotation must keep each page of the plan, the product list and the results themselves,
		/// including an open Patient Care Plan dialog.
		/// </summary>
		[Fact]
		public void RotationReopensTheSameResultPage()
		{
			var device = AtResults(out _);
			string results = device.Screen();
			device.Do("tap Wound Care Plan");
			Assert.Contains("[Wound Cleansers]", device.Do("rotate"));
			Assert.Contains("#textViewHeading Cleanse", Do(device, "tap Wound Cleansers", "rotate"));
			Assert.Contains("[Wound Cleansers]", Do(device, "back", "rotate"));
			Do(device, "back", "rotate");
			Assert.Equal(results, device.Screen());
			Assert.Contains("-- dialog: Patient Care Plan --\n  Reduce Risk Factors\n", Do(device, "tap Patient Care Plan", "rotate"));
		}
	}
}
