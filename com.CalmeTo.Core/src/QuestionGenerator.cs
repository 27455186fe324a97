/*
 * Drives the wound-assessment question flow. QuestionTopic names each kind of question, the nested
 * ConstantQuestions class builds one shared Question object per step, and the questionSet table
 * maps an answered topic plus a set of required answer choices to the Question that follows.
 * GetInitialQuestion hands out the opening goals question. GetNextQuestion is then called after
 * each answer with every answer given so far, so routing can depend on earlier steps such as
 * exudate level or depth. A topic with no entry in the table, such as wound edges, ends the
 * sequence; Questionnaire keeps the answer history and calls both methods.
 */
using System.Collections.Generic;

namespace com.CalmeTo.Core
{
    /// <summary>
    /// Topics that a question can be about
    /// </summary>
    public enum QuestionTopic
    {
        /// <summary>
        /// Enum values are used as integer indexes into QuestionConstants.QuestionText, so the
        /// member order must match that list. This member is 0, and its text entry is null, so
        /// GetQuestionText returns null for the goals question.
        /// </summary>
        QTopic_Goals_Of_Patient_Care,

        QTopic_WoundBed_Exudate,
        QTopic_WoundBed_Tissue,
        /// <summary>
        /// The depth answer chooses between the full-thickness shallow question and the
        /// partial-thickness branches. It is read again after the surrounding-skin step to pick a
        /// wound-edges question.
        /// </summary>
        QTopic_WoundDepth,

        /// <summary>
        /// Two different Question objects with different answer groups use this topic, so the topic
        /// alone does not say which answers were offered.
        /// </summary>
        QTopic_SurroundingSkin,
        /// <summary>
        /// Not a key in questionSet, so once a wound-edges question is answered GetNextQuestion
        /// returns false and the flow ends.
        /// </summary>
        QTopic_WoundEdges,

        /// <summary>
        /// Question.AdditionalTextIsFootnoteText is true only for this topic and the next, so their
        /// additional text is treated as a footnote.
        /// </summary>
        QTopic_Shallow_FullThickness,
        QTopic_Shallow_PartialThickness
    }

    /// <summary>
    /// The generator for obtaining the next question
    /// And for obtaining the first question.
    /// Logic is held within this class and in the ConstantQuestions class.
    /// </summary>
	public static class QuestionGenerator
	{
        /// <summary>
        /// Private class with all questions
        /// </summary>
        private static class ConstantQuestions
        {
            /// <summary>
            /// Each field holds one Question instance shared by every questionnaire; Question and
            /// AnswerGroup expose only getters, so the shared objects are not altered through them.
            /// </summary>
            public static Question GoalsOfPatientCare;

            public static Question WoundBedExudate;
            public static Question WoundBedTissue;
            public static Question WoundDepth;

            /// <summary>
            /// Offered after dry or lightly exuding wounds; its group has only the healthy/reddened
            /// choice.
            /// </summary>
            public static Question SurroundingSkinDryLight;
            /// <summary>
            /// Offered after moderately or heavily exuding wounds; adds the macerated choice.
            /// </summary>
            public static Question SurroundingSkinModerateWet;
            /// <summary>
            /// Single healthy choice; reached from surrounding skin when the stored depth answer is
            /// partial thickness.
            /// </summary>
            public static Question WoundEdgesPartialThickness;
            /// <summary>
            /// Adds the undermined choice; reached when the stored depth answer is full thickness.
            /// </summary>
            public static Question WoundEdgesFullThickness;

            public static Question ShallowFullThickness;
            public static Question ShallowPartialThickness;

            /// <summary>
            /// The class has an explicit static constructor, so this runs on the first access to
            /// any of its fields. questionSet's initializer reads these fields, so they are already
            /// filled when the table is built.
            /// </summary>
            static ConstantQuestions()
            {
                // QTopic_Goals_Of_Patient_Care
                AnswerGroup answerGroup = new AnswerGroup(new List<Answer>() {
                    new Answer(AnswerChoice.AChoice_Goals_Continue)
                });
                // The only choice is Continue. The three additional-language entries index
                // QuestionConstants.AdditionalText in order and supply the diagnosis and goals
                // text shown with this question.
                GoalsOfPatientCare = new Question(QuestionTopic.QTopic_Goals_Of_Patient_Care, 
                                                  answerGroup,
                                                  new List<AdditionalLanguage>() {
                                                      AdditionalLanguage.AdditionalText_Goals_1,
                                                      AdditionalLanguage.AdditionalText_Goals_2,
                                                      AdditionalLanguage.AdditionalText_Goals_3
                                                  });

                // QTopic_WoundBed_Exudate
                WoundBedExudate = new Question(QuestionTopic.QTopic_WoundBed_Exudate, 
                                               new AnswerGroup(new List<Answer>() {
                                                   new Answer(AnswerChoice.AChoice_Exuding_Minimal),
                                                   new Answer(AnswerChoice.AChoice_Exuding_Lightly),
                                                   new Answer(AnswerChoice.AChoice_Exuding_Moderatley),
                                                   new Answer(AnswerChoice.AChoice_Exuding_Heavily)
                                               }));

                // QTopic_WoundBed_Tissue
                AnswerGroup answerTissue = new AnswerGroup(new List<Answer>() {
                    new Answer(AnswerChoice.AChoice_Tissue_25OrLess),
                    new Answer(AnswerChoice.AChoice_Tissue_25More)
                });
                // Carries the infection-assessment text as additional language; either tissue
                // answer leads to the depth question.
                WoundBedTissue = new Question(QuestionTopic.QTopic_WoundBed_Tissue, 
                                              answerTissue,
                                              new List<AdditionalLanguage>() {
                                                  AdditionalLanguage.AdditionalText_WoundTissue
                                              });

                // QTopic_WoundDepth
                WoundDepth = new Question(QuestionTopic.QTopic_WoundDepth, 
                                               new AnswerGroup(new List<Answer>() {
                                                   new Answer(AnswerChoice.AChoice_Depth_Partial_Thickness),
                                                   new Answer(AnswerChoice.AChoice_Depth_Full_Thickness)
                                               }));

                // QTopic_SurroundingSkin (Dry-Light)
                SurroundingSkinDryLight = new Question(QuestionTopic.QTopic_SurroundingSkin, 
                                               new AnswerGroup(new List<Answer>() {
                                                   new Answer(AnswerChoice.AChoice_Skin_Healthy_Reddened)
                                               }));

                // QTopic_SurroundingSkin (Moderate-Wet)
                SurroundingSkinModerateWet = new Question(QuestionTopic.QTopic_SurroundingSkin, 
                                               new AnswerGroup(new List<Answer>() {
                                                   new Answer(AnswerChoice.AChoice_Skin_Healthy_Reddened),
                                                   new Answer(AnswerChoice.AChoice_Skin_White_Gray_Macerated)
                                               }));

                // QTopic_WoundEdges (Partial)
                WoundEdgesPartialThickness = new Question(QuestionTopic.QTopic_WoundEdges, 
                                               new AnswerGroup(new List<Answer>() {
                                                   new Answer(AnswerChoice.AChoice_Edges_Healthy)
                                               }));

                // QTopic_WoundEdges (Full)
                WoundEdgesFullThickness = new Question(QuestionTopic.QTopic_WoundEdges, 
                                               new AnswerGroup(new List<Answer>() {
                                                   new Answer(AnswerChoice.AChoice_Edges_Healthy),
                                                   new Answer(AnswerChoice.AChoice_Edges_Undermined)
                                               }));

                // QTopic_Shallow_FullThickness
                AnswerGroup answerShallowFT = new AnswerGroup(new List<Answer>() {
                    new Answer(AnswerChoice.AChoice_Shallow_Full_Yes),
                    new Answer(AnswerChoice.AChoice_Shallow_Full_No)
                });
                // The additional text is the depth footnote that the asterisk in the question text
                // refers to. The Yes/No reply is stored, but the table routes from this topic only
                // on the exudate answer.
                ShallowFullThickness = new Question(QuestionTopic.QTopic_Shallow_FullThickness, 
                                                    answerShallowFT, 
                                                    new List<AdditionalLanguage>() {
                                                        AdditionalLanguage.AdditionalText_Shallow_FullThickness
                                                    });

                // QTopic_Shallow_PartialThickness
                AnswerGroup answerShallowPT = new AnswerGroup(new List<Answer>() {
                    new Answer(AnswerChoice.AChoice_Shallow_Partial_Yes),
                    new Answer(AnswerChoice.AChoice_Shallow_Partial_No)
                });
                // Reuses the full-thickness footnote entry, which matches the asterisk in this
                // question's text. As above, routing from this topic looks only at the exudate
                // answer.
                ShallowPartialThickness = new Question(QuestionTopic.QTopic_Shallow_PartialThickness, 
                                                       answerShallowPT, 
                                                       new List<AdditionalLanguage>() {
                                                           AdditionalLanguage.AdditionalText_Shallow_FullThickness
                                                       });
            }
        }


        /// <summary>
        /// Defines the structure of the questions
        /// Acts as reference mapping for the questions based on the answer of the previous question
        /// </summary>
        private static Dictionary<QuestionTopic, Dictionary<List<AnswerChoice>, Question>> questionSet = new Dictionary<QuestionTopic, Dictionary<List<AnswerChoice>, Question>>() 
        {
            { 
                // Goals of Patient Care Questions
                QuestionTopic.QTopic_Goals_Of_Patient_Care,
                new Dictionary<List<AnswerChoice>, Question>() 
                {
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Goals_Continue }, ConstantQuestions.WoundBedExudate }
                }
            },


            { 
                // QTopic_WoundBed_Exudate
                QuestionTopic.QTopic_WoundBed_Exudate,
                new Dictionary<List<AnswerChoice>, Question>() 
                {
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Minimal }, ConstantQuestions.WoundBedTissue },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Lightly }, ConstantQuestions.WoundBedTissue },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Moderatley }, ConstantQuestions.WoundBedTissue },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Heavily }, ConstantQuestions.WoundBedTissue }
                }
            },

            { 
                // QTopic_WoundBed_Tissue
                QuestionTopic.QTopic_WoundBed_Tissue,
                new Dictionary<List<AnswerChoice>, Question>() 
                {
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Tissue_25OrLess }, ConstantQuestions.WoundDepth },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Tissue_25More }, ConstantQuestions.WoundDepth }
                }
            },

            { 
                // QTopic_WoundDepth
                QuestionTopic.QTopic_WoundDepth,
                new Dictionary<List<AnswerChoice>, Question>() 
                {
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Depth_Full_Thickness }, ConstantQuestions.ShallowFullThickness },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Moderatley, AnswerChoice.AChoice_Depth_Partial_Thickness }, ConstantQuestions.ShallowPartialThickness },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Heavily, AnswerChoice.AChoice_Depth_Partial_Thickness }, ConstantQuestions.SurroundingSkinModerateWet },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Lightly, AnswerChoice.AChoice_Depth_Partial_Thickness }, ConstantQuestions.SurroundingSkinDryLight },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Minimal, AnswerChoice.AChoice_Depth_Partial_Thickness }, ConstantQuestions.SurroundingSkinDryLight }
                }
            },

            { 
                // QTopic_Shallow_FullThickness
                QuestionTopic.QTopic_Shallow_FullThickness,
                new Dictionary<List<AnswerChoice>, Question>() 
                {
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Minimal }, ConstantQuestions.SurroundingSkinDryLight },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Lightly }, ConstantQuestions.SurroundingSkinDryLight },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Moderatley }, ConstantQuestions.SurroundingSkinModerateWet },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Heavily }, ConstantQuestions.SurroundingSkinModerateWet }
                }
            },

            { 
                // QTopic_Shallow_PartialThickness
                QuestionTopic.QTopic_Shallow_PartialThickness,
                new Dictionary<List<AnswerChoice>, Question>() 
                {
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Minimal }, ConstantQuestions.SurroundingSkinDryLight },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Lightly }, ConstantQuestions.SurroundingSkinDryLight },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Moderatley }, ConstantQuestions.SurroundingSkinModerateWet },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Exuding_Heavily }, ConstantQuestions.SurroundingSkinModerateWet }
                }
            },

            { 
                // QTopic_SurroundingSkin
                QuestionTopic.QTopic_SurroundingSkin,
                new Dictionary<List<AnswerChoice>, Question>() 
                {
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Depth_Partial_Thickness }, ConstantQuestions.WoundEdgesPartialThickness },
                    { new List<AnswerChoice>() { AnswerChoice.AChoice_Depth_Full_Thickness }, ConstantQuestions.WoundEdgesFullThickness }
                }
            }
        };

        /// <summary>
        /// Gets the next question based on the given answers. 
        /// If there is no next question returns false and sets null;
        /// </summary>
        /// <returns>Whether there is a next question.</returns>
        /// <param name="answers">Answers.</param>
        /// <param name="answeredTopic">Answered topic.</param>
        /// <param name="nextQuestion">Next question.</param>
        public static bool GetNextQuestion(Dictionary<QuestionTopic, AnswerChoice> answers, 
                                           QuestionTopic answeredTopic, 
                                           out Question nextQuestion)
        {
            // An out parameter must be assigned on every path, so null is set first and stays when
            // nothing matches.
            nextQuestion = null;
			if (QuestionGenerator.questionSet.ContainsKey(answeredTopic))
			{
				// Each key lists choices that must all be among the stored answers, and the first
				// key in enumeration order that passes wins. Example: answering depth with
				// Continue, Moderately, 25OrLess and Partial stored, the Full key fails,
				// Moderately+Partial passes, and the shallow partial-thickness question is
				// returned. With Heavily instead of Moderately, Heavily+Partial passes and the
				// shallow step is skipped for the moderate-wet skin question.
				foreach(var nextQuests in QuestionGenerator.questionSet[answeredTopic].Keys)
				{
                    // Starts true, so a key with no choices would match any set of answers.
                    bool containsAllAnswers = true;
                    foreach (var nextQ in nextQuests)
                    {
                        // ContainsValue ignores the topic an answer was stored under. That works
                        // here because each choice belongs to a single topic's answer group.
                        if (!answers.ContainsValue(nextQ))
                        {
                            containsAllAnswers = false;
                            break;
                        }
                    }

					// check if all answers are in dictionary
					if (containsAllAnswers)
					{
                        // The lookup uses the same list object taken from Keys. List<T> compares
                        // by reference, so a new list with equal contents would not be found.
                        nextQuestion = QuestionGenerator.questionSet[answeredTopic][nextQuests];
						return true;
					}
				}
            }
            // Reached when the topic has no entry or when no key's choices are all present;
            // nextQuestion stays null.
            return false;
        }

        /// <summary>
        /// Gets the initial question.
        /// The first question
        /// </summary>
        /// <returns>The initial question.</returns>
        public static Question GetInitialQuestion()
        {
            // Returns the shared goals question object, so every questionnaire starts on the same
            // instance.
            return QuestionGenerator.ConstantQuestions.GoalsOfPatientCare;
        }
	}
}
