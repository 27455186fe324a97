using System.Collections.Generic;

namespace com.CalmeTo.Core
{
	/// <summary>
	/// The outcome of a questionnaire: the goals of wound care and the wound care plan.
	/// The patient care plan, expected outcomes and delayed healing lists are the same for
	/// every result.
	/// </summary>
	public class Result
	{
		private List<ResultsEnums.GoalsOfWoundCareTopic> woundCareGoals;
		private List<ResultsEnums.WoundCarePlanTopic> woundCarePlan;

		public Result(List<ResultsEnums.GoalsOfWoundCareTopic> woundCareGoals,
		              List<ResultsEnums.WoundCarePlanTopic> woundCarePlan)
		{
			this.woundCareGoals = woundCareGoals;
			this.woundCarePlan = woundCarePlan;
		}

		public int GetWoundCareGoalsCount()
		{
			return woundCareGoals.Count;
		}

		public string GetWoundCareGoal(int goal)
		{
			return ResultConstants.GoalsOfWoundCareText[(int)woundCareGoals[goal]];
		}

		public int GetPatientCarePlanCount()
		{
			return (int)ResultsEnums.PatientCarePlanTopic.PatientCarePlan_Count;
		}

		public PatientCarePlanTopic GetPatientCarePlanTopic(int topic)
		{
			return new PatientCarePlanTopic((ResultsEnums.PatientCarePlanTopic)topic);
		}

		public int GetExpectedOutcomesCount()
		{
			return ResultConstants.ExpectedOutcomes.Count;
		}

		public string GetExpectedOutcomes(int outcome)
		{
			return ResultConstants.ExpectedOutcomes[outcome];
		}

		public int GetDelayedHealingCount()
		{
			return ResultConstants.DelayedHealing.Count;
		}

		public string GetDelayedHealing(int cause)
		{
			return ResultConstants.DelayedHealing[cause];
		}

		public int WoundCarePlanTopicsCount()
		{
			return woundCarePlan.Count;
		}

		public WoundCarePlanTopic WoundCarePlanTopics(int topic)
		{
			return new WoundCarePlanTopic(woundCarePlan[topic]);
		}
	}
}
