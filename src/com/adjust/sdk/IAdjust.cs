/*
 * Log levels are numbered 1 to 7 in rising severity, and Sandbox is the zero environment. The
 * interface lists the operations an Adjust implementation provides.
 */
using System;

namespace com.adjust.sdk {
	public enum AdjustLogLevel {
		Verbose = 1,
		Debug   = 2,
		Info    = 3,
		Warn    = 4,
		Error   = 5,
		Assert  = 6,
		Suppress = 7,
	}

	public enum AdjustEnvironment {
		Sandbox = 0,
		Production,
	}

	public interface IAdjust {
		bool isEnabled();
		void onPause();
		void onResume();
		void sendFirstPackages();
		void setEnabled(bool enabled);
		void setOfflineMode(bool enabled);
		void setDeviceToken(string deviceToken);
		void start(AdjustConfig adjustConfig);
		void trackEvent(AdjustEvent adjustEvent);
		string getIdfa();
		void setReferrer(string referrer);
		/// <summary>
		/// Returns nothing; the id arrives through the onDeviceIdsRead callback.
		/// </summary>
		void getGoogleAdId(Action<string> onDeviceIdsRead);
	}
}
