/*
 * Two enums, one for bold placement and one for message display states, both counting from 0.
 */
namespace Galmeza
{
	public enum SystemMessageBoldFlag
	{
		NORMAL,
		CENTER,
		TOP
	}
	
	public enum SystemMessageFlag
	{
		HIDE,
		SHOW,
		QUIZ,
		QUEST
	}
}
