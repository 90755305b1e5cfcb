namespace UnityEngine.OpenHarmony
{
	/// <summary>
	/// Provides action delegates for handling permission request results. Can be used to receive callbacks
	/// when permissions are granted or denied.
	/// </summary>
	public class PermissionCallbacks
	{
		/// <summary>
		/// Called when a permission is granted, may be called once per requested permission.
		/// </summary>
		public event System.Action<string> PermissionGranted;

		/// <summary>
		/// Called when a permission is denied, may be called once per requested permission.
		/// </summary>
		public event System.Action<string> PermissionDenied;

		/// <summary>
		/// Initializes an empty set of callback delegates. Normally, the user just calls += to add their own delegate methods to these members.
		/// </summary>
		public PermissionCallbacks()
		{
		}

		/// <summary>
		/// This is the entry point handed to the native request. The event is read when a result
		/// arrives, so handlers added after the request still fire, and having none subscribed is
		/// allowed.
		/// </summary>
		public void onPermissionGranted(string permissionName)
		{
			PermissionGranted?.Invoke(permissionName);
		}

		public void onPermissionDenied(string permissionName)
		{
			PermissionDenied?.Invoke(permissionName);
		}
	}
	/// <summary>
	/// Permissions are a way of granting applications additional capabilities that are usually limited in some way,
	/// such as requiring a specific hardware feature like the <i>Microphone</i>. Before accessing functionality that is
	/// protected by a permission, applications must first request permission from the user.
	/// </summary>
	/// <remarks>
	/// All requests for permissions must go to the <c>Permission</c> class, which prompts the user
	/// to grant or deny each requested permission. A user's
	/// decision to grant or deny a permission applies across all the application's feature uses.
	/// </remarks>
	/// <example>
	/// This example demonstrates how to request permission to access a user's microphone.
	/// <code>
	/// using UnityEngine;
	/// using System.Collections;
	/// using UnityEngine.OpenHarmony;
	///
	/// public class PermissionExample : MonoBehaviour
	/// {
	///     void Start()
	///     {
	///         if (Permission.HasUserAuthorizedPermission(Permission.Microphone))
	///         {
	///             // The user authorized use of the microphone.
	///         }
	///         else
	///         {
	///             // We do not have permission to use the microphone.
	///             // Ask for permission or proceed without the functionality enabled.
	///             Permission.RequestUserPermission(Permission.Microphone);
	///         }
	///     }
	/// }
	/// </code>
	/// </example>
	public struct Permission
	{
		/// <summary>
		/// These are the platform permission names, passed unchanged to the native API.
		/// </summary>
		public const string Camera = "ohos.permission.CAMERA";
		public const string Microphone = "ohos.permission.MICROPHONE";
		public const string FineLocation = "ohos.permission.LOCATION";
		public const string CoarseLocation = "ohos.permission.APPROXIMATELY_LOCATION";
		public const string ExternalImageVideoRead = "ohos.permission.READ_IMAGEVIDEO";
		public const string ExternalImageVideoWrite = "ohos.permission.WRITE_IMAGEVIDEO";
		public const string ExternalAudioRead = "ohos.permission.READ_AUDIO";
		public const string ExternalAudioWrite = "ohos.permission.WRITE_AUDIO";
		public const string PasteboardRead = "ohos.permission.READ_PASTEBOARD";
		public const string AccessBluetooth = "ohos.permission.ACCESS_BLUETOOTH";

		//
		// Public Interface
		//
		public static void CheckUserAuthorizedPermission(string permission, System.Action<string> onPermissionAuthorized, System.Action<string> onPermissionUnauthorized)
		{
			// A null permission returns without calling either callback.
			if (permission == null)
				return;
			
			OpenHarmonyPermissionAPI.CheckUserAuthorizedPermission(permission, onPermissionAuthorized, onPermissionUnauthorized);
		}
		
		public static bool HasUserAuthorizedPermission(string permission)
		{	
			// A null permission counts as not authorized.
			if (permission == null)
				return false;
			
			return OpenHarmonyPermissionAPI.HasUserAuthorizedPermission(permission);
		}

		public static void RequestUserPermission(string permission)
		{	
			if (permission == null)
				return;
			
			// A single permission is wrapped in a one-element array and sent without callbacks.
			RequestUserPermissions(new string[]{permission}, null);
		}

		public static void RequestUserPermissions(string[] permissions)
		{	
			// A null or empty array sends no request and reports nothing.
			if (permissions == null || permissions.Length == 0)
				return;
			
			RequestUserPermissions(permissions, null);
		}

		public static void RequestUserPermission(string permission, PermissionCallbacks callbacks)
		{
			if (permission == null)
				return;
			
			RequestUserPermissions(new string[]{permission}, callbacks);

		}

		public static void RequestUserPermissions(string[] permissions, PermissionCallbacks callbacks)
		{
			if (permissions == null || permissions.Length == 0)
				return;
			
			// Without callbacks, null delegates are passed, so results are not reported back to
			// C#.
			System.Action<string> granted = callbacks == null ? null : callbacks.onPermissionGranted;
			System.Action<string> denied = callbacks == null ? null : callbacks.onPermissionDenied;
			OpenHarmonyPermissionAPI.RequestUserPermissions(permissions, granted, denied);
		}
	}
}
