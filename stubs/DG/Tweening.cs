// Stand-in for DG.Tweening (DOTween, a Unity asset): the project only names the namespace in a
// using, so it holds nothing that the project calls.
namespace DG.Tweening
{
	internal static class Namespace
	{
	}
}
