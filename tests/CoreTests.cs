/*
 * Drives the core questionnaire through its answers and checks the questions it asks, the branches
 * it takes and the Result it builds. Answer and Process replay a list of choices on a new
 * Questionnaire, so each test starts again from the first question. Paths walks every branch by
 * replaying prefixes, and EveryPathReachesAResult processes each finished path. ProcessResults
 * fills Result only when the answers lead to one and throws otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.CalmeTo.Core;
using Xunit;

namespace CalmeTo.Tests
{
	public class CoreTests
	{
		/// <summary>
		/// The bool from SetAnswer is dropped, so a refused choice is skipped silently and the next
		/// choice is tried against the same question; tests that need to see a refusal call
		/// SetAnswer themselves.
		/// </summary>
		static Questionnaire Answer(params AnswerChoice[] choices)
		{
			var questionnaire = new Questionnaire();
			foreach (var choice in choices)
				questionnaire.SetAnswer(choice);
			return questionnaire;
		}

		/// <summary>
		/// Seven answers that the first test shows end at the wound-edges question, with three
		/// goals and four plan topics.
		/// </summary>
		static readonly AnswerChoice[] MinimalFullUndermined = {
			AnswerChoice.AChoice_Goals_Continue, AnswerChoice.AChoice_Exuding_Minimal,
			AnswerChoice.AChoice_Tissue_25OrLess, AnswerChoice.AChoice_Depth_Full_Thickness,
			AnswerChoice.AChoice_Shallow_Full_No, AnswerChoice.AChoice_Skin_Healthy_Reddened,
			AnswerChoice.AChoice_Edges_Undermined };

		[Fact]
		public void QuestionnaireAnsweredToTheEndGivesItsResult()
		{
			var questionnaire = Answer(MinimalFullUndermined);
			Assert.Equal(QuestionTopic.QTopic_WoundEdges, questionnaire.GetCurrentQuestion().QuestionTopic);
			Assert.Equal(7, questionnaire.GetCurrentQuestionCount());

			questionnaire.ProcessResults();
			Result result = questionnaire.Result;

			var goals = Enumerable.Range(0, result.GetWoundCareGoalsCount()).Select(result.GetWoundCareGoal);
			Assert.Equal(new[] { "Clean the wound bed", "Provide a moist wound environment", "Prevent premature wound closure" }, goals);

			// Topics are read by index through WoundCarePlanTopics. The first holds only text, and
			// the next three carry their products in the order asserted.
			var plan = Enumerable.Range(0, result.WoundCarePlanTopicsCount()).Select(result.WoundCarePlanTopics).ToList();
			Assert.Equal(new[] {
				ResultsEnums.WoundCarePlanTopic.WoundCarePlan_CleanseWound,
				ResultsEnums.WoundCarePlanTopic.WoundCarePlan_WoundCleansers,
				ResultsEnums.WoundCarePlanTopic.WoundCarePlan_WoundHydration,
				ResultsEnums.WoundCarePlanTopic.WoundCarePlan_MoistureRetentiveDressing_1 }, plan.Select(t => t.woundCarePlanTopic));
			Assert.False(plan[0].IsAWoundCareProductTopic());
			Assert.Contains(Environment.NewLine, plan[0].woundCareText);
			Assert.Equal(new[] { "SAF-Clens® AF dermal wound cleanser", "Shur-Clens® wound cleanser", "Saline" },
			             plan[1].products.Select(p => p.productName));
			Assert.Equal(new[] { ProductConstants.DuoDERM_Hydroactive_Gel, ProductConstants.SAF_Gel,
			                     ProductConstants.Premoistened_AQUACEL_Extra, ProductConstants.Premoistened_AQUACEL_Ag_Extra },
			             plan[2].products);
			Assert.Equal(new[] { ProductConstants.DuoDERM_Extra_Thin, ProductConstants.DuoDERM_Signal }, plan[3].products);
			// The page opens with a header, then one per product step.
			Assert.Equal(4, ResultConstants.WoundPlanTitle.Count);
		}

		[Fact]
		public void EveryResultHoldsThePatientCarePlanInOrderAndTheFixedLists()
		{
			Result result = Process(MinimalFullUndermined);
			// Fourteen topics are expected: a main heading at 0 and a subheading at each even
			// index from 2 to 12; of the rest, only index 1 is checked to be plain text.
			Assert.Equal(14, result.GetPatientCarePlanCount());
			var topics = Enumerable.Range(0, 14).Select(result.GetPatientCarePlanTopic).ToList();
			Assert.True(topics[0].IsMainHeading());
			Assert.Equal(new[] { 2, 4, 6, 8, 10, 12 }, Enumerable.Range(0, 14).Where(i => topics[i].IsSubHeading()));
			Assert.Equal("Arterial Ulcers", topics[2].patientCarePlanText);
			Assert.False(topics[1].IsMainHeading() || topics[1].IsSubHeading());
			Assert.Equal(ResultConstants.ExpectedOutcomes.Count, result.GetExpectedOutcomesCount());
			Assert.Equal(ResultConstants.DelayedHealing[1], result.GetDelayedHealing(1));
		}

		static Result Process(AnswerChoice[] choices)
		{
			var questionnaire = Answer(choices);
			questionnaire.ProcessResults();
			return questionnaire.Result;
		}

		/// <summary>
		/// Each case answers the first four questions with the given exudate. Moderate exudate
		/// leads to the shallow question with two answers, heavy leads to the skin question with
		/// two, and light or minimal lead to the skin question with one.
		/// </summary>
		[Theory]
		[InlineData(AnswerChoice.AChoice_Exuding_Moderatley, QuestionTopic.QTopic_Shallow_PartialThickness, 2)]
		[InlineData(AnswerChoice.AChoice_Exuding_Heavily, QuestionTopic.QTopic_SurroundingSkin, 2)]
		[InlineData(AnswerChoice.AChoice_Exuding_Lightly, QuestionTopic.QTopic_SurroundingSkin, 1)]
		[InlineData(AnswerChoice.AChoice_Exuding_Minimal, QuestionTopic.QTopic_SurroundingSkin, 1)]
		public void PartialDepthBranchesOnTheExudate(AnswerChoice exudate, QuestionTopic next, int answers)
		{
			var questionnaire = Answer(AnswerChoice.AChoice_Goals_Continue, exudate,
			                           AnswerChoice.AChoice_Tissue_25More, AnswerChoice.AChoice_Depth_Partial_Thickness);
			Question question = questionnaire.GetCurrentQuestion();
			Assert.Equal(next, question.QuestionTopic);
			Assert.Equal(answers, question.AnswerGroup.GetAnswerCount());
		}

		[Fact]
		public void AnAnswerOfAnotherQuestionIsRefusedAndChangesNothing()
		{
			// After one answer the exudate question is current, with a count of 2. A tissue answer
			// belongs to a later question, so ValidAnswer and SetAnswer both refuse it and the
			// count stays 2.
			var questionnaire = Answer(AnswerChoice.AChoice_Goals_Continue);
			Assert.False(questionnaire.ValidAnswer(AnswerChoice.AChoice_Tissue_25More));
			Assert.False(questionnaire.SetAnswer(AnswerChoice.AChoice_Tissue_25More));
			Assert.Equal(QuestionTopic.QTopic_WoundBed_Exudate, questionnaire.GetCurrentQuestion().QuestionTopic);
			Assert.Equal(2, questionnaire.GetCurrentQuestionCount());
		}

		[Fact]
		public void PreviousDropsTheAnswerAndRefusesAtTheFirstQuestion()
		{
			var questionnaire = Answer(MinimalFullUndermined);
			// Going back from the seven-answer state drops the edges answer and makes the skin
			// question current again.
			Assert.True(questionnaire.GoToPreviousQuestion());
			Assert.Equal(QuestionTopic.QTopic_SurroundingSkin, questionnaire.GetCurrentQuestion().QuestionTopic);
			// Without the undermined edges no result fits the answers left.
			Assert.ThrowsAny<Exception>(() => questionnaire.ProcessResults());

			// Stepping back until GoToPreviousQuestion returns false ends at the goals question
			// with a count of 1.
			while (questionnaire.GoToPreviousQuestion()) { }
			Assert.Equal(1, questionnaire.GetCurrentQuestionCount());
			Assert.False(questionnaire.GoToPreviousQuestion());
			Assert.Equal(QuestionTopic.QTopic_Goals_Of_Patient_Care, questionnaire.GetCurrentQuestion().QuestionTopic);
		}

		[Fact]
		public void TooFewAnswersHaveNoResult()
		{
			var questionnaire = Answer(AnswerChoice.AChoice_Goals_Continue, AnswerChoice.AChoice_Exuding_Heavily);
			// A failed ProcessResults leaves Result null rather than partly filled.
			Assert.ThrowsAny<Exception>(() => questionnaire.ProcessResults());
			Assert.Null(questionnaire.Result);
		}

		/// <summary>
		/// Yields every finished answer path that begins with answered, depth first. For each
		/// choice of the current question, a fresh Questionnaire replays the prefix and tries the
		/// choice; SetAnswer changes state, so reusing one questionnaire would carry one branch
		/// into the next. A choice that SetAnswer accepts recurses with the longer path. A choice
		/// it returns false for ends the path, which keeps that choice as its last element.
		/// </summary>
		static IEnumerable<List<AnswerChoice>> Paths(List<AnswerChoice> answered)
		{
			var questionnaire = Answer(answered.ToArray());
			AnswerGroup group = questionnaire.GetCurrentQuestion().AnswerGroup;
			for (int i = 0; i < group.GetAnswerCount(); i++)
			{
				var path = new List<AnswerChoice>(answered) { group.GetAnswer(i).AnswerChoice };
				if (Answer(answered.ToArray()).SetAnswer(path.Last()))
					foreach (var longer in Paths(path))
						yield return longer;
				else
					yield return path;
			}
		}

		[Fact]
		public void EveryPathReachesAResult()
		{
			var paths = Paths(new List<AnswerChoice>()).ToList();
			// 64 finished paths are expected from the first question. Process replays each one,
			// and ProcessResults throws for any path that has no result.
			Assert.Equal(64, paths.Count);
			foreach (var path in paths)
			{
				Result result = Process(path.ToArray());
				Assert.NotNull(result);
				Assert.True(result.WoundCarePlanTopicsCount() > 0);
			}
		}

		[Fact]
		public void QuestionsShowTheirAdditionalOrFootnoteText()
		{
			Question goals = new Questionnaire().GetCurrentQuestion();
			// The goals question has no question text, only three additional lines. Index 2 is
			// named AdditionalText_Goals_3, so the names count from 1 where the indices count from
			// 0.
			Assert.Null(goals.GetQuestionText());
			Assert.Equal(3, goals.GetAdditionalTextCount());
			Assert.False(goals.AdditionalTextIsFootnoteText());
			Assert.Equal(AdditionalLanguage.AdditionalText_Goals_3, goals.GetAdditionalLanguageName(2));
			Assert.StartsWith("GOALS OF PATIENT CARE:", goals.GetAdditionalText(2));

			Question tissue = Answer(AnswerChoice.AChoice_Goals_Continue, AnswerChoice.AChoice_Exuding_Lightly).GetCurrentQuestion();
			Assert.StartsWith("Assess for Clinical Signs", tissue.GetAdditionalText(0));
			Assert.False(tissue.AdditionalTextIsFootnoteText());

			Question shallow = Answer(AnswerChoice.AChoice_Goals_Continue, AnswerChoice.AChoice_Exuding_Moderatley,
			                          AnswerChoice.AChoice_Tissue_25OrLess, AnswerChoice.AChoice_Depth_Partial_Thickness).GetCurrentQuestion();
			// Only the shallow question's additional text is a footnote: its line starts with the
			// asterisk that ends the question text.
			Assert.True(shallow.AdditionalTextIsFootnoteText());
			Assert.Equal("*Actual depth will vary by anatomical location", shallow.GetAdditionalText(0));
			Assert.EndsWith("shallow?*", shallow.GetQuestionText());
		}
	}
}
