using System.Collections.Generic;
using com.CalmeTo.Core;

// These classes live outside com.CalmeTo.Core, where ResultGenerator aliases WoundCarePlanTopic
// to the enum of the same name.
namespace com.CalmeTo
{
	/// <summary>
	/// One entry of the patient care plan, with its text and heading level
	/// </summary>
	public class PatientCarePlanTopic
	{
		private ResultsEnums.PatientCarePlanTopic topic;

		public string patientCarePlanText;

		public PatientCarePlanTopic(ResultsEnums.PatientCarePlanTopic topic)
		{
			this.topic = topic;
			this.patientCarePlanText = ResultConstants.PatientCarePlanText[(int)topic];
		}

		public bool IsMainHeading()
		{
			return topic == ResultsEnums.PatientCarePlanTopic.PatientCarePlan_MainTitle_RiskFactors;
		}

		public bool IsSubHeading()
		{
			return topic.ToString().StartsWith("PatientCarePlan_SubTitle_");
		}
	}

	/// <summary>
	/// One step of the wound care plan: a label, or a step with the products to use
	/// </summary>
	public class WoundCarePlanTopic
	{
		public ResultsEnums.WoundCarePlanTopic woundCarePlanTopic;
		public string woundCareText;
		public List<WoundCarePlanProduct> products;

		public WoundCarePlanTopic(ResultsEnums.WoundCarePlanTopic woundCarePlanTopic)
		{
			this.woundCarePlanTopic = woundCarePlanTopic;
			this.woundCareText = ResultConstants.WoundCarePlanText[(int)woundCarePlanTopic];
			this.products = ResultConstants.WoundCarePlanProducts[(int)woundCarePlanTopic];
		}

		public bool IsAWoundCareProductTopic()
		{
			return products.Count > 0;
		}
	}
}
