/*
 * Looks up wound care guidance from assessment answers: a static table pairs sets of answer
 * choices with a Result built from a list of care goals and a list of care plan steps. GetResult
 * walks that table and returns the Result of the first answer set wholly contained in the caller's
 * answer values, and throws when no set is. The two nested private classes hold the goal and plan
 * lists, and many table rows share the same list instances. Nothing is modified after type
 * initialization, so calls need no particular order.
 */
using System.Collections.Generic;

namespace com.CalmeTo.Core
{
	using AnswerChoiceGroup = List<AnswerChoice>;
	using GoalsOfWoundCareTopic = ResultsEnums.GoalsOfWoundCareTopic;
	using WoundCarePlanTopic = ResultsEnums.WoundCarePlanTopic;

	/// <summary>
	/// The table holds 34 rows, and its layout follows the answers. The exudate choice picks the
	/// dressing variant: Minimal rows end in MoistureRetentiveDressing_1, Lightly rows in _2, and
	/// Moderatley and Heavily rows in _3. The tissue choice picks cleansing or debriding: every
	/// Tissue_25More row uses a CleanseDebride plan, and every Tissue_25OrLess row uses a
	/// CleanseWound plan. Edges choices appear only in Minimal and Lightly rows, and Skin choices
	/// only in Moderatley and Heavily rows. So an Edges or Skin answer given outside those rows has
	/// no effect on matching.
	/// </summary>
	public class ResultGenerator
	{
		// Used for the results
		static Dictionary<AnswerChoiceGroup, Result> resultSet = new Dictionary<AnswerChoiceGroup, Result> (){
			// Group 1
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Minimal, 
										AnswerChoice.AChoice_Depth_Partial_Thickness,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(ConstantWoundCareGoals.CleanWound_ProvideMoist,
					ConstantWoundCarePlans.CleanseWound_RetentiveDressing) },
			// Group 2
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Minimal,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Edges_Healthy,
										AnswerChoice.AChoice_Shallow_Full_Yes,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(ConstantWoundCareGoals.CleanWound_ProvideMoist,
					ConstantWoundCarePlans.CleanseWound_RetentiveDressing) },
			// Group 3
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Minimal,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Edges_Healthy,
										AnswerChoice.AChoice_Shallow_Full_No,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_ProvideMoist_PreventClosure,
					ConstantWoundCarePlans.CleanseWound_Hydrate_RetentiveDressing) },
			// Group 4
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Minimal,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Edges_Undermined,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_ProvideMoist_PreventClosure,
					ConstantWoundCarePlans.CleanseWound_Hydrate_RetentiveDressing) },
			// Group 5
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Minimal,
										AnswerChoice.AChoice_Depth_Partial_Thickness,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_ProvideMoist,
					ConstantWoundCarePlans.CleanseDebrideWound_Hydrate_RetentiveDressing) },
			// Group 6
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Minimal,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Edges_Healthy,
										AnswerChoice.AChoice_Shallow_Full_Yes,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_ProvideMoist,
					ConstantWoundCarePlans.CleanseDebrideWound_Hydrate_RetentiveDressing) },
			// Group 7
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Minimal,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Edges_Healthy,
										AnswerChoice.AChoice_Shallow_Full_No,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_ProvideMoist_PreventClosure,
					ConstantWoundCarePlans.CleanseDebrideWound_Hydrate_RetentiveDressing) },
			// Group 8
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Minimal,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Edges_Undermined,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_ProvideMoist_PreventClosure,
					ConstantWoundCarePlans.CleanseDebrideWound_Hydrate_RetentiveDressing) },
			// Group 9
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Lightly,
										AnswerChoice.AChoice_Depth_Partial_Thickness,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist,
					ConstantWoundCarePlans.CleanseWound_RetentiveDressing_2) },
			// Group 10
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Lightly,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Edges_Healthy,
										AnswerChoice.AChoice_Shallow_Full_Yes,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist,
					ConstantWoundCarePlans.CleanseWound_RetentiveDressing_2) },
			// Group 11
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Lightly,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Edges_Healthy,
										AnswerChoice.AChoice_Shallow_Full_No,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_PreventClosure,
					ConstantWoundCarePlans.CleanseWound_Manage_RetentiveDressing_2) },
			// Group 12
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Lightly,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Edges_Undermined,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_PreventClosure,
					ConstantWoundCarePlans.CleanseWound_Manage_RetentiveDressing_2) },
			// Group 13
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Lightly,
										AnswerChoice.AChoice_Depth_Partial_Thickness,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist,
					ConstantWoundCarePlans.CleanseDebrideWound_RetentiveDressing_2) },
			// Group 14
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Lightly,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Edges_Healthy,
										AnswerChoice.AChoice_Shallow_Full_Yes,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist,
					ConstantWoundCarePlans.CleanseDebrideWound_RetentiveDressing_2) },
			// Group 15
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Lightly,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Edges_Healthy,
										AnswerChoice.AChoice_Shallow_Full_No,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_PreventClosure,
					ConstantWoundCarePlans.CleanseDebrideWound_Hydrate_RetentiveDressing_2) },
			// Group 16
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Lightly,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Edges_Undermined,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_PreventClosure,
					ConstantWoundCarePlans.CleanseDebrideWound_Hydrate_RetentiveDressing_2) },
			// Group 17
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Moderatley,
										AnswerChoice.AChoice_Depth_Partial_Thickness,
										AnswerChoice.AChoice_Skin_Healthy_Reddened,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist,
					ConstantWoundCarePlans.CleanseWound_RetentiveDressing_3) },
			// Group 18
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Moderatley,
										AnswerChoice.AChoice_Depth_Partial_Thickness,
										AnswerChoice.AChoice_Skin_White_Gray_Macerated,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_AbsorbExcess,
					ConstantWoundCarePlans.CleanseWound_Manage_RetentiveDressing_3) },
			// Group 19
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Moderatley,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Skin_Healthy_Reddened,
										AnswerChoice.AChoice_Shallow_Full_Yes,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist,
					ConstantWoundCarePlans.CleanseWound_RetentiveDressing_3) },
			// Group 20
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Moderatley,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Shallow_Full_No,
										AnswerChoice.AChoice_Skin_Healthy_Reddened,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_PreventClosure,
					ConstantWoundCarePlans.CleanseWound_Manage_RetentiveDressing_3) },
			// Group 21
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Moderatley,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Skin_White_Gray_Macerated,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_AbsorbExcess_PreventClosure,
					ConstantWoundCarePlans.CleanseWound_Manage_RetentiveDressing_3) },
			// Group 22
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Moderatley,
										AnswerChoice.AChoice_Depth_Partial_Thickness,
										AnswerChoice.AChoice_Skin_Healthy_Reddened,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist,
					ConstantWoundCarePlans.CleanseDebrideWound_RetentiveDressing_3) },
			// Group 23
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Moderatley,
										AnswerChoice.AChoice_Depth_Partial_Thickness,
										AnswerChoice.AChoice_Skin_White_Gray_Macerated,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_AbsorbExcess,
					ConstantWoundCarePlans.CleanseDebrideWound_Manage_RetentiveDressing_3) },
			// Group 24
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Moderatley,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Skin_Healthy_Reddened,
										AnswerChoice.AChoice_Shallow_Full_Yes,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist,
					ConstantWoundCarePlans.CleanseDebrideWound_RetentiveDressing_3) },
			// Group 25
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Moderatley,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Shallow_Full_No,
										AnswerChoice.AChoice_Skin_Healthy_Reddened,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_PreventClosure,
					ConstantWoundCarePlans.CleanseDebrideWound_Manage_RetentiveDressing_3) },
			// Group 26
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Moderatley,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Skin_White_Gray_Macerated,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_AbsorbExcess_PreventClosure,
					ConstantWoundCarePlans.CleanseDebrideWound_Manage_RetentiveDressing_3) },
			// Group 27
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Heavily,
										AnswerChoice.AChoice_Depth_Partial_Thickness,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_AbsorbExcess,
					ConstantWoundCarePlans.CleanseWound_Manage_RetentiveDressing_3) },
			// Group 28
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Heavily,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Shallow_Full_Yes,
										AnswerChoice.AChoice_Skin_Healthy_Reddened,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_AbsorbExcess,
					ConstantWoundCarePlans.CleanseWound_Manage_RetentiveDressing_3) },
			// Group 29
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Heavily,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Shallow_Full_No,
										AnswerChoice.AChoice_Skin_Healthy_Reddened,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_AbsorbExcess_PreventClosure,
					ConstantWoundCarePlans.CleanseWound_Manage_RetentiveDressing_3) },
			// Group 30
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Heavily,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Skin_White_Gray_Macerated,
										AnswerChoice.AChoice_Tissue_25OrLess },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_AbsorbExcess_PreventClosure,
					ConstantWoundCarePlans.CleanseWound_Manage_RetentiveDressing_3) },
			// Group 31
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Heavily,
										AnswerChoice.AChoice_Depth_Partial_Thickness,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_AbsorbExcess,
					ConstantWoundCarePlans.CleanseDebrideWound_Manage_RetentiveDressing_3) },
			// Group 32
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Heavily,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Shallow_Full_Yes,
										AnswerChoice.AChoice_Skin_Healthy_Reddened,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_AbsorbExcess,
					ConstantWoundCarePlans.CleanseDebrideWound_Manage_RetentiveDressing_3) },
			// Group 33
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Heavily,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Shallow_Full_No,
										AnswerChoice.AChoice_Skin_Healthy_Reddened,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_AbsorbExcess_PreventClosure,
					ConstantWoundCarePlans.CleanseDebrideWound_Manage_RetentiveDressing_3) },
			// Group 34
			{ new AnswerChoiceGroup (){ AnswerChoice.AChoice_Exuding_Heavily,
										AnswerChoice.AChoice_Depth_Full_Thickness,
										AnswerChoice.AChoice_Skin_White_Gray_Macerated,
										AnswerChoice.AChoice_Tissue_25More },
				new Result(
					ConstantWoundCareGoals.CleanWound_MaintainMoist_AbsorbExcess_PreventClosure,
					ConstantWoundCarePlans.CleanseDebrideWound_Manage_RetentiveDressing_3) },
		};

		// Finds the desired result
		public static void GetResult (Dictionary<QuestionTopic, AnswerChoice> answers, out Result result)
		{

			// Because out passes the caller's variable by reference, that variable already holds
			// null if the method throws below. Empty answers end in the throw. Null answers fail
			// at the first ContainsValue call. Example of no match: Minimal, Depth_Full_Thickness,
			// Edges_Healthy and Tissue_25OrLess with no Shallow answer. Groups 2 and 3 need a
			// Shallow choice, 4 needs Edges_Undermined, 1 and 5 need Depth_Partial_Thickness, and
			// 6 to 8 need Tissue_25More, so the method throws.
			result = null;

			// Try to find correct resultGroup for our answers
			foreach (var resultGroup in resultSet.Keys) {

				// Starts true and is cleared by the first required choice missing from the
				// answers; a group matches only if it keeps true through all of its choices. The
				// order of choices inside a group does not matter, and answers beyond the group's
				// own choices never block a match. Example: Lightly, Depth_Full_Thickness,
				// Edges_Healthy, Shallow_Full_No and Tissue_25More. Only Group 15 survives: Groups
				// 1 to 8 fail on Exuding_Minimal, 10 and 14 on Shallow_Full_Yes, 12 and 16 on
				// Edges_Undermined, and 9, 11 and 13 on depth or tissue.
				bool thisResultGroup = true;

				// Check if our answers match all those for the ResultGroup in question
				foreach (var answerChoice in resultGroup) {

					// ContainsValue checks values only and scans the dictionary linearly. The
					// topic a choice was stored under is therefore ignored, and the work grows
					// with rows times choices times answers. Example: Moderatley,
					// Depth_Full_Thickness, Shallow_Full_Yes, Skin_White_Gray_Macerated and
					// Tissue_25OrLess match only Group 21, which never asks about Shallow. Group
					// 19 fails here on Skin_Healthy_Reddened.
					if (!answers.ContainsValue (answerChoice)) {
			
						thisResultGroup = false;
						// The first miss settles the group, so the remaining choices are not
						// checked.
						break;
					
					}

				}

				// Return desired result
				if (thisResultGroup) {
			
					// The key comes straight from Keys, so indexing finds it even though List<T>
					// keys compare by reference. A new list with equal contents would not. If more
					// than one group were contained in the answers, the one enumerated first would
					// be returned.
					result = resultSet [resultGroup];
					// The out parameter is assigned on this path, which the compiler requires
					// before a normal return; leaving here also skips the throw.
					return;
				
				}
			
			}

			// Unable to find a result
			throw new System.Exception ("Failed to find result for answers");

		}

		/// <summary>
		/// Holds the goal lists passed as the first Result argument. Each list starts with
		/// Goals_CleanBed and then adds a moisture goal, plus exudate and closure goals where
		/// needed. Accessing these static fields from the table's initializer runs this class's own
		/// initializer first, so the lists exist before the rows are built. The same instance is
		/// handed to several rows.
		/// </summary>
		private static class ConstantWoundCareGoals
		{
			/// <summary>
			/// Used by Groups 1, 2, 5 and 6. Goals_ProvideMoistEnv appears only in Minimal rows;
			/// every other exudate level gets Goals_MaintainMoistEnv instead.
			/// </summary>
			public static List<GoalsOfWoundCareTopic> CleanWound_ProvideMoist = 
				new List<GoalsOfWoundCareTopic> {
					GoalsOfWoundCareTopic.Goals_CleanBed,
					GoalsOfWoundCareTopic.Goals_ProvideMoistEnv,
				};
			/// <summary>
			/// Used by Groups 3, 4, 7 and 8: minimal exudate, full thickness, and either
			/// Shallow_Full_No or Edges_Undermined. Every row carrying
			/// Goals_PreventPrematureClosure is full thickness with Shallow_Full_No,
			/// Edges_Undermined or macerated skin.
			/// </summary>
			public static List<GoalsOfWoundCareTopic> CleanWound_ProvideMoist_PreventClosure = 
				new List<GoalsOfWoundCareTopic> {
					GoalsOfWoundCareTopic.Goals_CleanBed,
					GoalsOfWoundCareTopic.Goals_ProvideMoistEnv,
					GoalsOfWoundCareTopic.Goals_PreventPrematureClosure,
				};

			/// <summary>
			/// Used by eight rows: Groups 9, 10, 13, 14, 17, 19, 22 and 24. These are Lightly rows,
			/// or Moderatley rows with healthy skin, that are partial thickness or shallow.
			/// </summary>
			public static List<GoalsOfWoundCareTopic> CleanWound_MaintainMoist = 
				new List<GoalsOfWoundCareTopic> {
					GoalsOfWoundCareTopic.Goals_CleanBed,
					GoalsOfWoundCareTopic.Goals_MaintainMoistEnv
				};

			/// <summary>
			/// Used by Groups 11, 12, 15, 16, 20 and 25. Each is Lightly or Moderatley with healthy
			/// skin, and each is full thickness and either not shallow or undermined.
			/// </summary>
			public static List<GoalsOfWoundCareTopic> CleanWound_MaintainMoist_PreventClosure = 
				new List<GoalsOfWoundCareTopic> {
					GoalsOfWoundCareTopic.Goals_CleanBed,
					GoalsOfWoundCareTopic.Goals_MaintainMoistEnv,
					GoalsOfWoundCareTopic.Goals_PreventPrematureClosure,
				};

			/// <summary>
			/// Used by Groups 18, 23, 27, 28, 31 and 32. Goals_AbsorbExcessExudate appears in every
			/// Heavily row and in Moderatley rows only when the skin is macerated.
			/// </summary>
			public static List<GoalsOfWoundCareTopic> CleanWound_MaintainMoist_AbsorbExcess = 
				new List<GoalsOfWoundCareTopic> {
					GoalsOfWoundCareTopic.Goals_CleanBed,
					GoalsOfWoundCareTopic.Goals_MaintainMoistEnv,
					GoalsOfWoundCareTopic.Goals_AbsorbExcessExudate
				};

			/// <summary>
			/// Used by Groups 21, 26, 29, 30, 33 and 34. This list carries the most goals, and full
			/// thickness with macerated skin or Shallow_Full_No leads to it.
			/// </summary>
			public static List<GoalsOfWoundCareTopic> CleanWound_MaintainMoist_AbsorbExcess_PreventClosure = 
				new List<GoalsOfWoundCareTopic> {
					GoalsOfWoundCareTopic.Goals_CleanBed,
					GoalsOfWoundCareTopic.Goals_MaintainMoistEnv,
					GoalsOfWoundCareTopic.Goals_AbsorbExcessExudate,
					GoalsOfWoundCareTopic.Goals_PreventPrematureClosure,
				};
		}

		/// <summary>
		/// Holds the plan lists passed as the second Result argument. Each list opens with a
		/// cleanse or cleanse-and-debride step and includes WoundCarePlan_WoundCleansers. The
		/// debride lists add WoundCarePlan_CleanseDebrideWound_AddOn right after the debride step.
		/// Each list then ends with one of the three moisture retentive dressing topics.
		/// </summary>
		private static class ConstantWoundCarePlans
		{
			/// <summary>
			/// Used by Groups 1 and 2: minimal exudate, little affected tissue, and partial
			/// thickness or a shallow wound with healthy edges.
			/// </summary>
			public static List<WoundCarePlanTopic> CleanseWound_RetentiveDressing =
				new List<WoundCarePlanTopic> {
					WoundCarePlanTopic.WoundCarePlan_CleanseWound,
					WoundCarePlanTopic.WoundCarePlan_WoundCleansers,
					WoundCarePlanTopic.WoundCarePlan_MoistureRetentiveDressing_1
				};
			/// <summary>
			/// Used by Groups 3 and 4. It adds WoundCarePlan_WoundHydration to the list above for
			/// full thickness wounds that are not shallow or are undermined.
			/// </summary>
			public static List<WoundCarePlanTopic> CleanseWound_Hydrate_RetentiveDressing =
				new List<WoundCarePlanTopic> {
					WoundCarePlanTopic.WoundCarePlan_CleanseWound,
					WoundCarePlanTopic.WoundCarePlan_WoundCleansers,
					WoundCarePlanTopic.WoundCarePlan_WoundHydration,
					WoundCarePlanTopic.WoundCarePlan_MoistureRetentiveDressing_1
				};
			/// <summary>
			/// Used by Groups 5 to 8: every Minimal row with Tissue_25More. Unlike the Lightly
			/// debride rows, hydration is included even for shallow or partial thickness wounds.
			/// </summary>
			public static List<WoundCarePlanTopic> CleanseDebrideWound_Hydrate_RetentiveDressing =
				new List<WoundCarePlanTopic> {
					WoundCarePlanTopic.WoundCarePlan_CleanseDebrideWound,
					WoundCarePlanTopic.WoundCarePlan_CleanseDebrideWound_AddOn,
					WoundCarePlanTopic.WoundCarePlan_WoundCleansers,
					WoundCarePlanTopic.WoundCarePlan_WoundHydration,
					WoundCarePlanTopic.WoundCarePlan_MoistureRetentiveDressing_1
				};
			/// <summary>
			/// Used by Groups 9 and 10. It is the Lightly counterpart of the first plan, with
			/// dressing variant _2.
			/// </summary>
			public static List<WoundCarePlanTopic> CleanseWound_RetentiveDressing_2 =
				new List<WoundCarePlanTopic> {
					WoundCarePlanTopic.WoundCarePlan_CleanseWound,
					WoundCarePlanTopic.WoundCarePlan_WoundCleansers,
					WoundCarePlanTopic.WoundCarePlan_MoistureRetentiveDressing_2
				};
			/// <summary>
			/// Used by Groups 11 and 12. Where the Minimal counterpart adds hydration, this list
			/// adds WoundCarePlan_ExudateManagement.
			/// </summary>
			public static List<WoundCarePlanTopic> CleanseWound_Manage_RetentiveDressing_2 =
				new List<WoundCarePlanTopic>(){
					WoundCarePlanTopic.WoundCarePlan_CleanseWound,
					WoundCarePlanTopic.WoundCarePlan_WoundCleansers,
					WoundCarePlanTopic.WoundCarePlan_ExudateManagement,
					WoundCarePlanTopic.WoundCarePlan_MoistureRetentiveDressing_2,
				};
			/// <summary>
			/// Used by Groups 13 and 14: Lightly rows with Tissue_25More that are partial thickness
			/// or shallow with healthy edges.
			/// </summary>
			public static List<WoundCarePlanTopic> CleanseDebrideWound_RetentiveDressing_2 =
				new List<WoundCarePlanTopic> {
					WoundCarePlanTopic.WoundCarePlan_CleanseDebrideWound,
					WoundCarePlanTopic.WoundCarePlan_CleanseDebrideWound_AddOn,
					WoundCarePlanTopic.WoundCarePlan_WoundCleansers,
					WoundCarePlanTopic.WoundCarePlan_MoistureRetentiveDressing_2
				};
			/// <summary>
			/// Used by Groups 15 and 16. It adds hydration rather than exudate management, unlike
			/// the Tissue_25OrLess list for the same depth and edges.
			/// </summary>
			public static List<WoundCarePlanTopic> CleanseDebrideWound_Hydrate_RetentiveDressing_2 =
				new List<WoundCarePlanTopic> {
					WoundCarePlanTopic.WoundCarePlan_CleanseDebrideWound,
					WoundCarePlanTopic.WoundCarePlan_CleanseDebrideWound_AddOn,
					WoundCarePlanTopic.WoundCarePlan_WoundCleansers,
					WoundCarePlanTopic.WoundCarePlan_WoundHydration,
					WoundCarePlanTopic.WoundCarePlan_MoistureRetentiveDressing_2
				};
			/// <summary>
			/// Used by Groups 17 and 19: moderate exudate with healthy or reddened skin, where the
			/// wound is partial thickness or shallow.
			/// </summary>
			public static List<WoundCarePlanTopic> CleanseWound_RetentiveDressing_3 =
				new List<WoundCarePlanTopic> {
					WoundCarePlanTopic.WoundCarePlan_CleanseWound,
					WoundCarePlanTopic.WoundCarePlan_WoundCleansers,
					WoundCarePlanTopic.WoundCarePlan_MoistureRetentiveDressing_3
				};
			/// <summary>
			/// Used by seven rows: Groups 18, 20, 21 and 27 to 30. These are every Heavily row with
			/// Tissue_25OrLess, and every Moderatley row with Tissue_25OrLess except 17 and 19.
			/// </summary>
			public static List<WoundCarePlanTopic> CleanseWound_Manage_RetentiveDressing_3 =
				new List<WoundCarePlanTopic> {
					WoundCarePlanTopic.WoundCarePlan_CleanseWound,
					WoundCarePlanTopic.WoundCarePlan_WoundCleansers,
					WoundCarePlanTopic.WoundCarePlan_ExudateManagement,
					WoundCarePlanTopic.WoundCarePlan_MoistureRetentiveDressing_3
				};
			/// <summary>
			/// Used by Groups 22 and 24. It is the debride counterpart of the _3 plan used by 17
			/// and 19.
			/// </summary>
			public static List<WoundCarePlanTopic> CleanseDebrideWound_RetentiveDressing_3 =
				new List<WoundCarePlanTopic> {
					WoundCarePlanTopic.WoundCarePlan_CleanseDebrideWound,
					WoundCarePlanTopic.WoundCarePlan_CleanseDebrideWound_AddOn,
					WoundCarePlanTopic.WoundCarePlan_WoundCleansers,
					WoundCarePlanTopic.WoundCarePlan_MoistureRetentiveDressing_3
				};
			/// <summary>
			/// Used by seven rows: Groups 23, 25, 26 and 31 to 34. These are every Heavily row with
			/// Tissue_25More, plus Moderatley rows with Tissue_25More that have macerated skin or
			/// are not shallow.
			/// </summary>
			public static List<WoundCarePlanTopic> CleanseDebrideWound_Manage_RetentiveDressing_3 =
				new List<WoundCarePlanTopic> {
					WoundCarePlanTopic.WoundCarePlan_CleanseDebrideWound,
					WoundCarePlanTopic.WoundCarePlan_CleanseDebrideWound_AddOn,
					WoundCarePlanTopic.WoundCarePlan_WoundCleansers,
					WoundCarePlanTopic.WoundCarePlan_ExudateManagement,
					WoundCarePlanTopic.WoundCarePlan_MoistureRetentiveDressing_3
				};
		}
			
	}

}
