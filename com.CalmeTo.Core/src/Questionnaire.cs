using System;
using System.Collections.Generic;

namespace com.CalmeTo.Core
{
	/// <summary>
	/// An iteration of a questionnaire
	/// A new questionnaire is created each time the user wants 
	/// a new assessment/recommendation
	/// </summary>
	public class Questionnaire
	{
        //////////////////////////////////////////////////////////////
        //       State variables
        //////////////////////////////////////////////////////////////

        /// <summary>
        /// Result of the questionnaire (if set).
        /// </summary>
		private Result result;

        /// <summary>
        /// A history of questions.
        /// Index 0 is the initialiser question.
        /// The latest question is the 'Current' question
        /// </summary>
        private List<Question> questions = new List<Question>();

        /// <summary>
        /// A history of the answers to specific questions
        /// Defines the state of the questions
        /// </summary>
        private Dictionary<QuestionTopic, AnswerChoice> answers = new Dictionary<QuestionTopic, AnswerChoice>();


        //////////////////////////////////////////////////////////////
        //       Methods
        //////////////////////////////////////////////////////////////

        public Questionnaire()
        {
            // Initialise the first question
            this.questions.Add(QuestionGenerator.GetInitialQuestion());
        }

        /// <summary>
        /// Gets the result. 
        /// Returns null if there is no result.
        /// </summary>
        /// <value>The result.</value>
        public Result Result
        {
            get { return this.result; }
        }

        /// <summary>
        /// Gets the current question
        /// </summary>
        /// <returns>The current question.</returns>
        public Question GetCurrentQuestion()
        {
            // The history is never empty: the constructor adds the initial question and
            // GoToPreviousQuestion never removes the last entry, so this index is always valid.
            return this.questions[questions.Count - 1];
        }

        /// <summary>
        /// Gets the number of questions. Including
        /// the initial question.
        /// E.g. returns 1 for the first question
        /// </summary>
        /// <returns>The current question count.</returns>
        public int GetCurrentQuestionCount()
        {
            // Only questions that were shown count, not answers; after the last answer the final
            // question stays in the history unanswered-by-advance.
            return this.questions.Count;
        }

        /// <summary>
        /// Sets the answer to current question.
        /// 
        /// Returns false if there is an inproper answer or no next question
        /// </summary>
        /// <param name="choice">Choice.</param>
        public bool SetAnswer(AnswerChoice choice)
        {
            // Ensure its a valid question
            Question currentQ = this.questions[questions.Count - 1];
            AnswerGroup answerGroup = currentQ.AnswerGroup;
            // An answer that does not belong to the current question's group is rejected before
            // anything is recorded, so the answer map is left unchanged.
            if (answerGroup.ValidAnswerChoice(choice))
            {
                // Set the answer
                if (!this.answers.ContainsKey(currentQ.QuestionTopic))
                {
                    // Answers are keyed by topic, so answering the same topic twice keeps only the
                    // latest choice.
                    answers.Add(currentQ.QuestionTopic, choice);
                }
                else
                {
                    answers[currentQ.QuestionTopic] = choice;
                }

                // Try and set the next question
                //  -> If unable there are no more questions
                //      - do nothing
                Question newQ = null;
                // The generator matches on every recorded answer, not just this one; earlier
                // answers such as exudate level decide later branches.
                if (QuestionGenerator.GetNextQuestion(this.answers, currentQ.QuestionTopic, out newQ))
                {
                    // The answer stays recorded even when no next question exists and false is
                    // returned, so ProcessResults still sees it.
                    this.questions.Add(newQ);
                    return true; 
                }
            }
            return false;
        }

        /// <summary>
        /// Checks whether an answer is valid.
        /// </summary>
        /// <returns><c>true</c>, if answer was valided, <c>false</c> otherwise.</returns>
        /// <param name="choice">Choice.</param>
        public bool ValidAnswer(AnswerChoice choice)
        {
            // Ensure its a valid question
            Question currentQ = this.questions[questions.Count - 1];
            AnswerGroup answerGroup = currentQ.AnswerGroup;
            return answerGroup.ValidAnswerChoice(choice);
        }

        /// <summary>
        /// Goes to previous question.
        /// Removes the 'current question'
        /// </summary>
        public bool GoToPreviousQuestion()
        {
            // Read before the count check; safe because the history always holds at least the
            // initial question.
            Question currentQ = this.questions[questions.Count - 1];
            // The initial question can never be removed, so stepping back from it returns false
            // and changes nothing.
            if (questions.Count > 1)
            {
                // Remove answer record
                if (answers.ContainsKey(currentQ.QuestionTopic))
                {
                    // The answer of the question being left is discarded so a stale choice cannot
                    // steer GetNextQuestion or the result on a different path.
                    this.answers.Remove(currentQ.QuestionTopic);
                }

                // Remove the question
                this.questions.RemoveAt(questions.Count - 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Processs the results using the current question answers.
        /// Can be considered to sent results to a model.
        /// Required whether there is a complete test or a partial test
        /// to get results
        /// </summary>
        public void ProcessResults()
        {
            // Works on whatever answers exist so far, so it can be called mid-questionnaire; the
            // result field is overwritten each call.
            ResultGenerator.GetResult(this.answers, out this.result);
        }

	}
}
