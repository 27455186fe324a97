using System.Linq;
using Android.StandIn;
using Android.Widget;
using com.CalmeTo.android.Application;
using com.CalmeTo.Core;
using Xunit;

// The app's static dialog views and the analytics hits are shared: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalmeTo.Tests
{
	public class AdapterTests
	{
		/// <summary>
		/// step counts from 1, and only among the plan topics that are product topics, so Step(1)
		/// is the first product step and Step(2) the second; ElementAt throws when the plan has
		/// fewer product steps.
		/// </summary>
		static com.CalmeTo.WoundCarePlanTopic Step(int step)
		{
			var questionnaire = new Questionnaire();
			foreach (var choice in new[] { AnswerChoice.AChoice_Goals_Continue, AnswerChoice.AChoice_Exuding_Minimal,
			                               AnswerChoice.AChoice_Tissue_25More, AnswerChoice.AChoice_Depth_Partial_Thickness,
			                               AnswerChoice.AChoice_Skin_Healthy_Reddened, AnswerChoice.AChoice_Edges_Healthy })
				questionnaire.SetAnswer(choice);
			questionnaire.ProcessResults();
			Result result = questionnaire.Result;
			return Enumerable.Range(0, result.WoundCarePlanTopicsCount()).Select(result.WoundCarePlanTopics)
			                 .Where(topic => topic.IsAWoundCareProductTopic()).ElementAt(step - 1);
		}

		[Fact]
		public void ProductRowsShowNamesLinksDescriptionsAndImages()
		{
			var activity = new ResultActivity();
			var adapter = new ProductAdapter(activity) { items = Step(1).products };
			var list = new ListView(activity) { Adapter = adapter };
			string rows = Device.Render(list);

			Assert.Contains("#imageViewProduct <image saf_cleans>\n  #textViewProduct <openwebsiteicon> SAF-Clens^(®) AF dermal wound cleanser\n  •Surfactant-containing", rows);
			// Only the text after the last asterisk is small.
			Assert.Contains("•No-rinse formula saves time.*\n", rows);
			Assert.Contains("in vitro testing.*{TextAppearance_Small:16}", rows);
			Assert.EndsWith("row 2:\n  #textViewProduct Saline\n", rows);

			// Setting Adapter again clears the ListView's kept rows, so step 2's rows are built
			// fresh and are not handed step 1's views as convertView.
			adapter.items = Step(2).products;
			list.Adapter = adapter;
			rows = Device.Render(list);
			// One description has no bullet; a product without image or descriptions shows its name alone.
			Assert.Contains("<openwebsiteicon> DuoDERM^(®) Hydroactive^(®) Gel\n  Can be used", rows);
			Assert.Contains("row 1:\n  #textViewProduct <openwebsiteicon> SAF-Gel^(®)\n  •Alginate", rows);
			Assert.Contains("row 2:\n  #textViewProduct <openwebsiteicon> Premoistened AQUACEL^(®) Extra™\nrow 3:", rows);
		}

		[Fact]
		public void RecycledProductRowDropsTheLinkImageAndDescriptionsOfTheLastProduct()
		{
			var activity = new ResultActivity();
			var adapter = new ProductAdapter(activity) { items = Step(1).products };
			// Row 0 is built new and then handed back as convertView for row 2, Saline. The
			// adapter has to clear the link icon, image and descriptions that row 0 set, so the
			// expected text holds the name alone.
			var row = adapter.GetView(0, null, null);
			Assert.Equal("#textViewProduct Saline\n", Device.Render(adapter.GetView(2, row, null)));
		}

		[Fact]
		public void ContactUsListsItsThreeOptions()
		{
			var activity = new ResultActivity();
			// No items are set, yet three rows appear: the contact rows come from the adapter
			// itself.
			var list = new ListView(activity) { Adapter = new ContactUsAdapter(activity) };
			Assert.Equal("row 0:\n  #contactText Call for general help\nrow 1:\n  #contactText E-mail for a sample\n"
			             + "row 2:\n  #contactText Order a product online\n", Device.Render(list));
		}
	}
}
