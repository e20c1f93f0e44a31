/*
 * Serializable quiz question whose four answer choices are separate strings, plus its class,
 * category, point value and bonus text.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class QuizDto
	{
		public int quizId;
		public int quizClass;
		public int sid;
		public string question;
		public string choice1;
		public string choice2;
		public string choice3;
		public string choice4;
		public int category;
		public int point;
		public string bonusInfo;
	}
}
