using System;
using System.Collections.Generic;

namespace com.CalmeTo.Core 
{
    /// <summary>
    /// A holder for constant text
    /// </summary>
	public static class QuestionConstants
	{
        /// <summary>
        /// The question text
        /// </summary>
        public static List<string> QuestionText = new List<string>()
        {
            // QTopic_Goals_Of_Patient_Care
            null,

            // QTopic_WoundBed_Exudate
            "Assess Amount of Wound Exudate",

            // QTopic_WoundBed_Tissue
            "Assess Percentage Necrotic Tissue in Wound Bed",

            // QTopic_WoundDepth
            "Assess Depth of Wound",

            // QTopic_SurroundingSkin
            "Assess Surrounding Skin",

            // QTopic_WoundEdges
            "Assess Wound Edges",

            // QTopic_Shallow_FullThickness
            "If this is a full-thickness wound, is it shallow?*",

            // QTopic_Shallow_PartialThickness
            "If this is a partial thickness wound, is it shallow?*"
        };


        /// <summary>
        /// Additional text for questions
        /// </summary>
        public static List<string> AdditionalText = new List<string>()
        {
            // AdditionalText_Goals_1
            "MEDICAL DIAGNOSIS:" + Environment.NewLine + "Acute or chronic wound",

            // AdditionalText_Goals_2
            "NURSING DIAGNOSIS:" + Environment.NewLine + "Skin integrity impaired or tissue integrity impaired",

            // AdditionalText_Goals_3
             "GOALS OF PATIENT CARE:" + Environment.NewLine
                + "Reduce risk factors for new ulcer development and delayed healing of current wound(s)." + Environment.NewLine
                + "Prevent wound complications and promote wound healing.",

            // AdditionalText_WoundTissue
            "Assess for Clinical Signs and Symptoms of Infection (Purulent exudate and/or elevated temperature and/or peripheral induration or edema)",

            // AdditionalText_Shallow_FullThickness
            "*Actual depth will vary by anatomical location"
        };


        /// <summary>
        /// Text for the possible answer groups
        /// </summary>
        public static List<string> AnswerText = new List<string>() 
        {
            // AChoice_Goals_Continue
            "Continue Wound Assessment",

            // AChoice_Exuding_Minimal
            "Dry-minimal moisture",

            // AChoice_Exuding_Lightly
            "Moist-lightly exuding",

            // AChoice_Exuding_Moderatley
            "Moist-moderately exuding",

            // AChoice_Exuding_Heavily
            "Wet-heavily exuding",

            // AChoice_Tissue_25OrLess
            "≤ 25% necrotic tissue/fibrin slough",

            // AChoice_Tissue_25More
            "> 25% necrotic tissue/fibrin slough",

            // AChoice_Depth_Partial_Thickness
            "Superficial or partial thickness",

            // AChoice_Depth_Full_Thickness
            "Full-thickness",

            // AChoice_Skin_Healthy_Reddened
            "Healthy/reddened",

            // AChoice_Skin_White_Gray_Macerated
            "White/gray/macerated",

            // AChoice_Edges_Healthy
            "Healthy",

            // AChoice_Edges_Undermined
            "Undermined",

            // AChoice_Shallow_Full_Yes
            "Yes",

            // AChoice_Shallow_Full_No
            "No",

            // AChoice_Shallow_Partial_Yes
            "Yes",

            // AChoice_Shallow_Partial_No
            "No"
        };
	}
}
