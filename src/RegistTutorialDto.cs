using System;

namespace Galmeza
{
	[Serializable]
	public class RegistTutorialDto : RequestTemplate
	{
		public RegistTutorialDto()
		{
			// Records that the user finished the tutorial step.
			base.className = "UserAction";
			base.methodName = "registTutorial";
		}
		public int step;
	}
}
