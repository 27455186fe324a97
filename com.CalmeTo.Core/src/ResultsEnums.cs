/*
 * Groups three results-page topic enumerations under a static class; none sets explicit values, so
 * each member counts up from zero in declared order.
 */
namespace com.CalmeTo.Core
{
	public static class ResultsEnums
	{
		/* Goals of Wound Care Results Page */
		public enum GoalsOfWoundCareTopic
		{
			Goals_CleanBed,
			Goals_ProvideMoistEnv,
			Goals_MaintainMoistEnv,
			Goals_PreventPrematureClosure,
			Goals_AbsorbExcessExudate
		};

		/* Patient Care Plan */
		public enum PatientCarePlanTopic
		{
			/// <summary>
			/// Each title is followed by its body text, so titles take even values and bodies the
			/// next odd one.
			/// </summary>
			PatientCarePlan_MainTitle_RiskFactors,
			PatientCarePlan_Main_RiskFactors,
			PatientCarePlan_SubTitle_ArterialUlcers,
			PatientCarePlan_ArterialUlcers,
			PatientCarePlan_SubTitle_DiabeticUlcers,
			PatientCarePlan_DiabeticUlcers,
			PatientCarePlan_SubTitle_PressureUlcers,
			PatientCarePlan_PressureUlcers,
			PatientCarePlan_SubTitle_VenousUlcers,
			PatientCarePlan_VenousUlcers,
			PatientCarePlan_SubTitle_MixedUlcers,
			PatientCarePlan_MixedUlcers,
			PatientCarePlan_SubTitle_Patients,
			PatientCarePlan_Patients,
			/// <summary>
			/// As the last implicit member, this equals the fourteen topics above it, and stays
			/// right only while new topics go before it.
			/// </summary>
			PatientCarePlan_Count
		}

		/*Wound Care Plan */
		public enum WoundCarePlanTopic
		{
			WoundCarePlan_CleanseWound,
			WoundCarePlan_CleanseDebrideWound,
			WoundCarePlan_CleanseDebrideWound_AddOn,
			WoundCarePlan_MoistureRetentiveDressing_1,
			WoundCarePlan_WoundHydration,
			WoundCarePlan_MoistureRetentiveDressing_2,
			WoundCarePlan_ExudateManagement,
			WoundCarePlan_MoistureRetentiveDressing_3,
			WoundCarePlan_WoundCleansers,
		};
	};
}
