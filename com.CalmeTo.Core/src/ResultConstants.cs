using System;
using System.Collections.Generic;

namespace com.CalmeTo.Core
{
    /// <summary>
    /// A holder for constant text of the results
    /// </summary>
    public static class ResultConstants
    {
        /// <summary>
        /// The text of each goal of wound care, in GoalsOfWoundCareTopic order
        /// </summary>
        public static List<string> GoalsOfWoundCareText = new List<string>()
        {
            // Goals_CleanBed
            "Clean the wound bed",

            // Goals_ProvideMoistEnv
            "Provide a moist wound environment",

            // Goals_MaintainMoistEnv
            "Maintain a moist wound environment",

            // Goals_PreventPrematureClosure
            "Prevent premature wound closure",

            // Goals_AbsorbExcessExudate
            "Absorb excess exudate"
        };

        /// <summary>
        /// The text of each patient care plan entry, in PatientCarePlanTopic order
        /// </summary>
        public static List<string> PatientCarePlanText = new List<string>()
        {
            // PatientCarePlan_MainTitle_RiskFactors
            "Reduce Risk Factors",

            // PatientCarePlan_Main_RiskFactors
            "Assess and reduce the risk factors for new ulcers and for delayed healing.",

            // PatientCarePlan_SubTitle_ArterialUlcers
            "Arterial Ulcers",

            // PatientCarePlan_ArterialUlcers
            "Assess circulation and refer for vascular review where needed.",

            // PatientCarePlan_SubTitle_DiabeticUlcers
            "Diabetic Ulcers",

            // PatientCarePlan_DiabeticUlcers
            "Control blood glucose and offload pressure from the foot.",

            // PatientCarePlan_SubTitle_PressureUlcers
            "Pressure Ulcers",

            // PatientCarePlan_PressureUlcers
            "Relieve pressure, reposition the patient and support nutrition.",

            // PatientCarePlan_SubTitle_VenousUlcers
            "Venous Ulcers",

            // PatientCarePlan_VenousUlcers
            "Use compression therapy and elevate the legs.",

            // PatientCarePlan_SubTitle_MixedUlcers
            "Mixed Ulcers",

            // PatientCarePlan_MixedUlcers
            "Treat each cause, with reduced compression where circulation allows.",

            // PatientCarePlan_SubTitle_Patients
            "All Patients",

            // PatientCarePlan_Patients
            "Educate the patient and carers, manage pain and review the plan regularly."
        };

        /// <summary>
        /// The text of each wound care plan step, in WoundCarePlanTopic order. Label steps hold
        /// several lines; each line after the first is shown as a bullet.
        /// </summary>
        public static List<string> WoundCarePlanText = new List<string>()
        {
            // WoundCarePlan_CleanseWound
            "Cleanse Wound" + Environment.NewLine
                + "Cleanse at each dressing change." + Environment.NewLine
                + "Use a wound cleanser or saline.",

            // WoundCarePlan_CleanseDebrideWound
            "Cleanse and Debride Wound" + Environment.NewLine
                + "Cleanse at each dressing change." + Environment.NewLine
                + "Remove necrotic tissue and slough.",

            // WoundCarePlan_CleanseDebrideWound_AddOn
            "Debridement Options" + Environment.NewLine
                + "Autolytic debridement under a moisture retentive dressing." + Environment.NewLine
                + "Refer for sharp or surgical debridement where needed.",

            // WoundCarePlan_MoistureRetentiveDressing_1
            "Moisture Retentive Dressing",

            // WoundCarePlan_WoundHydration
            "Wound Hydration",

            // WoundCarePlan_MoistureRetentiveDressing_2
            "Moisture Retentive Dressing",

            // WoundCarePlan_ExudateManagement
            "Exudate Management",

            // WoundCarePlan_MoistureRetentiveDressing_3
            "Moisture Retentive Dressing",

            // WoundCarePlan_WoundCleansers
            "Wound Cleansers"
        };

        /// <summary>
        /// The products of each wound care plan step, in WoundCarePlanTopic order; label steps
        /// have none.
        /// </summary>
        public static List<List<WoundCarePlanProduct>> WoundCarePlanProducts = new List<List<WoundCarePlanProduct>>()
        {
            // WoundCarePlan_CleanseWound
            new List<WoundCarePlanProduct>(),

            // WoundCarePlan_CleanseDebrideWound
            new List<WoundCarePlanProduct>(),

            // WoundCarePlan_CleanseDebrideWound_AddOn
            new List<WoundCarePlanProduct>(),

            // WoundCarePlan_MoistureRetentiveDressing_1
            new List<WoundCarePlanProduct>() { ProductConstants.DuoDERM_Extra_Thin, ProductConstants.DuoDERM_Signal },

            // WoundCarePlan_WoundHydration
            new List<WoundCarePlanProduct>() { ProductConstants.DuoDERM_Hydroactive_Gel, ProductConstants.SAF_Gel,
                ProductConstants.Premoistened_AQUACEL_Extra, ProductConstants.Premoistened_AQUACEL_Ag_Extra },

            // WoundCarePlan_MoistureRetentiveDressing_2
            new List<WoundCarePlanProduct>() { ProductConstants.DuoDERM_Signal, ProductConstants.AQUACEL_foam },

            // WoundCarePlan_ExudateManagement
            new List<WoundCarePlanProduct>() { ProductConstants.AQUACEL_Extra, ProductConstants.AQUACEL_Ag_Extra },

            // WoundCarePlan_MoistureRetentiveDressing_3
            new List<WoundCarePlanProduct>() { ProductConstants.AQUACEL_foam },

            // WoundCarePlan_WoundCleansers
            new List<WoundCarePlanProduct>() { ProductConstants.SafClens, ProductConstants.ShurClens, ProductConstants.Saline }
        };

        /// <summary>
        /// The headers of the wound care plan page: index 0 opens the page, then one title per
        /// product step in order.
        /// </summary>
        public static List<string> WoundPlanTitle = new List<string>()
        {
            "Wound Care Plan",
            "Step 1: Cleanse",
            "Step 2: Primary Dressing",
            "Step 3: Secondary Dressing"
        };

        /// <summary>
        /// The expected outcomes of the care
        /// </summary>
        public static List<string> ExpectedOutcomes = new List<string>()
        {
            "The wound bed is clean.",
            "The wound decreases in size.",
            "The surrounding skin stays intact.",
            "The wound heals without complications."
        };

        /// <summary>
        /// The causes of delayed healing to look for
        /// </summary>
        public static List<string> DelayedHealing = new List<string>()
        {
            "Infection",
            "Poor nutrition",
            "Poor circulation",
            "Continued pressure or friction",
            "Uncontrolled diabetes"
        };
    }
}
