/*
 * Request tagged QuizAction/showQuiz whose only payload is the integer quizClass.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowQuizDto : RequestTemplate
	{
		public ShowQuizDto()
		{
			base.className = "QuizAction";
			base.methodName = "showQuiz";
		}
		public int quizClass;
	}
}
