using System;

namespace UnityEngine.OpenHarmony
{
	public struct OpenHarmonyMemorySnapshot
	{
		private static OpenHarmonyJSClass memorySnapshotManagerClass = null!;
		private static Action? memoryHandler = null;
		private static bool active = true;
		private const int defaultTimeOut = 5000;

		static OpenHarmonyMemorySnapshot()
		{
			memorySnapshotManagerClass = new OpenHarmonyJSClass("MemorySnapshotManager");
		}

		// Subscribe the handler to trigger it when the app is going to capture memory snapshot (invoked when app is going to quit or to switch scene)
		//
		// sceneSwitchCallbackOnQuit:
		// <memoryTrackingAPI> called when the user saved the memory snapshot file.
		// sceneSwitchCallbackTimeout is the max duration before the app really quit or switch scene.
		public static void SubscribeHandler(Action sceneSwitchCallbackOnQuit, int sceneSwitchCallbackTimeout = defaultTimeOut)
		{			
			// Replaces any earlier handler, because only one is kept.
			memoryHandler = sceneSwitchCallbackOnQuit;
			// Each call hands a new JS callback to Subscribe. Whichever fires runs the handler
			// that is current at that moment.
			memorySnapshotManagerClass.Call("Subscribe", new OpenHarmonyJSCallback(args => { CaptureMemorySnapshotHandler(); return null; }), sceneSwitchCallbackTimeout);
		}
		
		// Unsubscribe the handler, which means stop invoking the handler when the app is going to capture memory snapshot
		// subscription on the native side is still working
		public static void UnsubscribeHandler()
		{
			memoryHandler = null;
		}

		// set the total snapshot ability active or deactive
		// works for both pre-registered manually captures and automatic captures
		public static void SetAbilityActive(bool state)
		{
			// Also kept locally so the C# handler is skipped while the ability is inactive.
			active = state;
			memorySnapshotManagerClass.Call("SetAbilityActive", state);
		}

		// trigger manually
		public static void CaptureMemorySnapshot()
		{
			memorySnapshotManagerClass.Call("CaptureMemorySnapshot");
		}

		// invoked when app is going to capture memory snapshot
		private static void CaptureMemorySnapshotHandler()
		{			
			// A deactivated ability or a cleared handler makes a capture notification do nothing.
			if (!active || memoryHandler == null)
				return;
			
			memoryHandler();
		}
	}
}
