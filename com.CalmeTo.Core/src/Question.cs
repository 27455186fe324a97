using System;
using System.Collections.Generic;

namespace com.CalmeTo.Core
{
    ///////////////////////////////////////////////////////////
    /// Questionnaire Objects
    ///  - Question
    ///  - Answer
    ///  - AnswerGroup
    ///////////////////////////////////////////////////////////

	/// <summary>
    /// Class defining a question
	/// </summary>
	public class Question
	{
        /// <summary>
        /// The topic of the question
        /// </summary>
        private QuestionTopic questionTopic;

        /// <summary>
        /// The possible answers to the question
        /// </summary>
        private AnswerGroup answerGroup;

        /// <summary>
        /// Additional text for the question
        /// </summary>
        private List<AdditionalLanguage> additionalLanguage = new List<AdditionalLanguage>();

        public Question(QuestionTopic questionTopic, 
                        AnswerGroup answerGroup)
        {
            this.questionTopic = questionTopic;
            this.answerGroup = answerGroup;
        }

        public Question(QuestionTopic questionTopic, 
                        AnswerGroup answerGroup, 
                        List<AdditionalLanguage> additionalLanguage)
        {
            this.questionTopic = questionTopic;
            this.answerGroup = answerGroup;
            this.additionalLanguage = additionalLanguage;
        }

        /// <summary>
        /// Gets the question topic
        /// </summary>
        /// <value>The question topic.</value>
        public QuestionTopic QuestionTopic
        {
            get { return this.questionTopic; }
        }

        /// <summary>
        /// Gets the answer group
        /// </summary>
        /// <value>The answer group.</value>
        public AnswerGroup AnswerGroup
        {
            get { return this.answerGroup; }
        }

        /// <summary>
        /// Gets the text associated with the question
        /// </summary>
        /// <returns>The question text.</returns>
        public string GetQuestionText()
        {
            // The topic's enum value indexes QuestionText, so that list must stay in QuestionTopic
            // order; the initial topic maps to null text and relies on its additional text
            // instead.
            return QuestionConstants.QuestionText[(int)questionTopic];
        }

        /// <summary>
        /// Gets the additional text count.
        /// </summary>
        /// <returns>The additional text count.</returns>
        public int GetAdditionalTextCount()
        {
            return additionalLanguage.Count;
        }


        /// <summary>
        /// Whether the additional text is footnote text
        /// </summary>
        /// <returns><c>true</c>, if footnote text was additionaled, <c>false</c> otherwise.</returns>
        public bool AdditionalTextIsFootnoteText()
        {
            // Only the two shallow questions mark their additional text as a footnote, matching
            // the asterisk in their question text.
            return (questionTopic == QuestionTopic.QTopic_Shallow_FullThickness) 
                    || (questionTopic == QuestionTopic.QTopic_Shallow_PartialThickness);
        }

        /// <summary>
        /// Gets the name of the additional language. Used to determine
        /// formatting of the additional language
        /// </summary>
        /// <returns>The additional language name.</returns>
        /// <param name="index">Index.</param>
        public AdditionalLanguage GetAdditionalLanguageName(int index)
        {
            return additionalLanguage[index];
        }

        /// <summary>
        /// Gets the additional text at index
        /// </summary>
        /// <returns>The additional text.</returns>
        /// <param name="index">Index.</param>
        public string GetAdditionalText(int index)
        {
            // Each AdditionalLanguage value indexes AdditionalText, so that list must stay in enum
            // order.
            return QuestionConstants.AdditionalText[(int)additionalLanguage[index]];
        }

	}

    /// <summary>
    /// The answer to a question
    /// Could expand to <text, index> - If we need direct ordering
    /// </summary>
	public class Answer
	{
        /// <summary>
        /// The answer choice.
        /// </summary>
        private AnswerChoice answerChoice;

        public Answer(AnswerChoice answerChoice)
        {
            this.answerChoice = answerChoice;
        }

        public AnswerChoice AnswerChoice
        {
            get { return this.answerChoice; }
        }

        /// <summary>
        /// Gets the text of the answer
        /// </summary>
        /// <returns>The answer text.</returns>
        public string AnswerText()
        {
            // The choice's enum value indexes AnswerText, so that list must stay in AnswerChoice
            // order; several choices share the text "Yes" or "No" but stay distinct values.
            return QuestionConstants.AnswerText[(int)answerChoice];
        }
	}

    /// <summary>
    /// Defines set of answers to a question
    /// Methods allow checking of whether an answer is valid
    /// A set of answers will provide an array in the order that they can be retrieved
    /// </summary>
    public class AnswerGroup
    {
        /// <summary>
        /// All possible answers to the question
        /// </summary>
        private List<Answer> answers = new List<Answer>();

        public AnswerGroup(List<Answer> answers)
        {
            this.answers = answers;
        }

        /// <summary>
        /// Gets the answer count.
        /// </summary>
        /// <returns>The answer count.</returns>
        public int GetAnswerCount()
        {
            return this.answers.Count;
        }

        /// <summary>
        /// Whether the specified Answer is valid
        /// </summary>
        /// <param name="choice">Choice.</param>
        public bool ValidAnswerChoice(AnswerChoice choice)
        {
            // Matches by enum value, not by position, so the order of answers in the group does
            // not affect validity.
            return this.answers.Find(answer => answer.AnswerChoice == choice) != null;
        }


        /// <summary>
        /// Gets the answer at index.
        /// </summary>
        /// <returns>The answer.</returns>
        /// <param name="index">Index.</param>
        public Answer GetAnswer(int index)
        {
            // The index is a display position within this group, not an AnswerChoice value.
            return this.answers[index];
        }

    }
}
