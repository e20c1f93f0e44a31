// Stand-in for the Adjust SDK (com.adjust.sdk, a Unity ad-attribution SDK): only the types that
// src/com/adjust/sdk/IAdjust.cs names, plain. An ad SDK is not rebuilt.
namespace com.adjust.sdk
{
	public class AdjustConfig
	{
	}

	public class AdjustEvent
	{
	}
}
