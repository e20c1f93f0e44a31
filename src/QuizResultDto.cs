/*
 * Serializable quiz answer result: an integer correctFlag, a title, the correct answer and a
 * description.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class QuizResultDto
	{
		public int correctFlag;
		public string title;
		public string correctAnswer;
		public string description;
	}
}
