/*
 * Lets the app open the system image picker and save textures to app storage, with results coming
 * back later from the platform's JS side. Each public method adds the caller's action to an event
 * in GalleryCallbacks, creates one reusable JS callback wrapper on first use, and calls a method
 * on the GalleryManager JS object, which later invokes that wrapper with its results. Replies
 * arrive as flat groups of three arguments: status code, path and error message. Saving first
 * encodes each texture to a JPG under Application.persistentDataPath and passes those paths on,
 * while selection loads the returned paths back into textures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UnityEngine.Networking;

namespace UnityEngine.OpenHarmony
{
    /// <summary>
    /// Static-only struct: the GalleryManager handle, the JS callback wrappers and the picker-open
    /// flag are shared by every call.
    /// </summary>
    public struct Gallery
    {
        /// <summary>
        /// Holds the pending caller actions and the handlers the JS side invokes, so replies are
        /// routed back to whoever made the request.
        /// </summary>
        private static class GalleryCallbacks
        {
            /// <summary>
            /// Codes compared against the first argument of each reply group; only Success counts
            /// as a result, and Failure and Canceled are both handled as errors.
            /// </summary>
            private enum GalleryOperationResult {
                /**
                * @brief Successfully complete the operation.
                *
                * @since 18
                */
                Success = 0,

                /**
                * @brief Failed to complete the operation.
                *
                * @since 18
                */
                Failure = 1,

                /**
                * @brief Cancel the operation.
                *
                * @since 18
                */
                Canceled = 2,
            }

            /// <summary>
            /// Pending caller actions, one event per operation; several save requests can be
            /// waiting at once and are answered in subscription order.
            /// </summary>
            public static event Action<List<Texture2D>>? gallerySelectImages;
            public static event Action<List<string>>? gallerySaveImages;
            public static event Action<string>? gallerySaveImage;

            
            /// <summary>
            /// Reads args in groups of three (status, path, error message); extra trailing
            /// arguments beyond a multiple of three are ignored. Returns null when nobody is
            /// waiting and true once the callers have been invoked.
            /// </summary>
            public static async Task<object?> OnGallerySelectImages(params OpenHarmonyJSObject[] args)
            {
                // Cleared before the handler check so the picker can be opened again even when no
                // action is subscribed.
                imagesSelectorOpen = false;

                if (gallerySelectImages == null)
                    return null;
                
                // Takes every subscriber at once and clears the event before the awaits below, so
                // an action added by a new OpenImagesSelector call during loading is not handed
                // this reply.
                var callbacks = gallerySelectImages;
                gallerySelectImages = null;
                var texs = new List<Texture2D>();
                for (int i = 0; i < args.Length / 3; i++)
                {
                    // A failed entry still adds null, keeping list index i matched to reply group
                    // i; for example, statuses Success, Failure give [texture, null].
                    if (args[i*3].As<int>() != (int)GalleryOperationResult.Success)
                    {
                        texs.Add(null);
                        Debug.LogError(string.Format("Failed to retrive the {0} image. Error msg: {1}", i, args[i*3+2].As<string>()));
                    }
                    else
                    {
                        // Images are loaded one after another, each awaited before the next
                        // starts, so the callback runs only after all have finished.
                        texs.Add(await LoadTextureAsync(args[i*3+1].As<string>()));
                    }
                }

                callbacks(texs);

                return true;
            }


            /// <summary>
            /// Same three-argument layout as selection, but the results are plain file paths and
            /// nothing is loaded.
            /// </summary>
            public static object? OnGallerySaveImages(params OpenHarmonyJSObject[] args)
            {
                if (gallerySaveImages == null)
                    return null;

                var paths = new List<string>();
                for (int i = 0; i < args.Length / 3; i++)
                {
                    if (args[i*3].As<int>() != (int)GalleryOperationResult.Success)
                    {
                        paths.Add(null);
                        Debug.LogError(string.Format("Failed to save the {0} image. Error msg: {1}", i, args[i*3+2].As<string>()));
                    }
                    else
                    {
                        paths.Add(args[i*3+1].As<string>());
                    }
                }

                // Only the oldest waiting action is removed and called; with requests A then B
                // pending, this reply goes to A and B stays subscribed for the next reply.
                var callbacks = TakeOldest(ref gallerySaveImages);
                callbacks(paths);

                return true;
            }

            /// <summary>
            /// Single-image reply: args[0] is the status, args[1] the path and args[2] the error
            /// message; the oldest waiting action gets the path, or null on failure.
            /// </summary>
            public static object? OnGallerySaveImage(params OpenHarmonyJSObject[] args)
            {
                if (gallerySaveImage == null)
                    return null;

                var callback = TakeOldest(ref gallerySaveImage);
                if (args[0].As<int>() != (int)GalleryOperationResult.Success)
                {
                    Debug.LogError("Failed to save the image. Error msg: " + args[2].As<string>());
                    callback(null);
                }
                else
                {
                    callback(args[1].As<string>());
                }

                return true;
            }
            
            // each reply answers the oldest request still waiting
            private static T TakeOldest<T>(ref T? waiting) where T : Delegate
            {
                // Requires a non-null delegate; every caller checks for null first. The invocation
                // list is in subscription order.
                var requests = waiting!.GetInvocationList();
                // Recombines everything after the first entry; when only one action was waiting,
                // Combine of an empty array yields null and the event becomes empty.
                waiting = (T?)Delegate.Combine(requests[1..]);
                return (T)requests[0];
            }

            /// <summary>
            /// Reads an image from a local path through UnityWebRequest and returns the decoded
            /// texture, or null with a logged error.
            /// </summary>
            private static async Task<Texture2D?> LoadTextureAsync(string path)
            {
                using (UnityWebRequest req = UnityWebRequestTexture.GetTexture("file://" + path))
                {
                    var operation = req.SendWebRequest();
                    // Polls the request and yields between checks instead of blocking the calling
                    // thread while it runs.
                    while (!operation.isDone)
                    {
                        await Task.Yield();
                    }

                    if (req.result == UnityWebRequest.Result.Success)
                    {
                        return DownloadHandlerTexture.GetContent(req);
                    }
                    else
                    {
                        Debug.LogError("Load Image from path: " + path + " failed! Error: " + req.error);
                        return null;
                    }
                }
            }
        }


        /// <summary>
        /// JS wrappers created on the first call of each operation and reused afterwards, so the JS
        /// side always receives the same callback object.
        /// </summary>
        private static OpenHarmonyJSCallback? gallerySelectImagesCallback = null;
        private static OpenHarmonyJSCallback? gallerySaveImagesCallback = null;
        private static OpenHarmonyJSCallback? gallerySaveImageCallback = null;
        /// <summary>
        /// Bound to the exported GalleryManager object in the static constructor; every native call
        /// goes through it.
        /// </summary>
        private static OpenHarmonyJSObject m_GalleryManagerObj = null!;
        /// <summary>
        /// Set while a picker request is pending and reset at the start of OnGallerySelectImages,
        /// so only one selection can be in flight.
        /// </summary>
        static private bool imagesSelectorOpen = false;

        static Gallery()
        {
            m_GalleryManagerObj = new OpenHarmonyJSObject("GalleryManager");
        }

        /// <summary>
        /// This function opens images selector.
        /// </summary>
        ///
        /// <param name="gallerySelectCallback">This action is called after selecting image(s).</param>
        /// <param name="maxPhotoSelectNumber">Optional. The maximum number of images that the user can select. Default is 9.</param>
        /// <param name="isPhotoTakingSupported">Optional. Turn on the option of taking photos. Default is true.</param>
        /// <param name="width">Optional. The target width to crop the selected images. Default is 0 (no crop).</param>
        /// <param name="height">Optional. The target height to crop the selected images. Default is 0 (no crop).</param>
        static public void OpenImagesSelector(Action<List<Texture2D>> gallerySelectCallback, int maxPhotoSelectNumber = 9, bool isPhotoTakingSupported = true, int width = 0, int height = 0)
        {
            // A second call before the reply arrives is rejected and its action is not subscribed.
            if (imagesSelectorOpen)
            {
                Debug.LogError("Images Selector is already opened.");
                return;
            }

            // The action is added and the flag set before the native call, so the reply handler
            // finds them whenever it runs.
            GalleryCallbacks.gallerySelectImages += gallerySelectCallback;                
            imagesSelectorOpen = true;
            gallerySelectImagesCallback ??= new OpenHarmonyJSCallback(GalleryCallbacks.OnGallerySelectImages);
            m_GalleryManagerObj.Call("OpenImagesSelector", gallerySelectImagesCallback, maxPhotoSelectNumber, isPhotoTakingSupported, width, height);
        }


        /// <summary>
        /// This function saves the given textures to app inner storage directory.
        /// </summary>
        ///
        /// <param name="gallerySaveCallback">This action is called after saving image(s).</param>
        /// <param name="textures">The textures to be saved.</param>
        static public void SaveImages(Action<List<string>> gallerySaveCallback, List<Texture2D> textures)
        {
            // A null or empty list returns before subscribing, so no action is left waiting for a
            // reply that is never requested.
            if (textures == null || textures.Count == 0)
            {
                Debug.LogError("Texture list is empty. Cancel SaveImages.");
                return;
            }

            GalleryCallbacks.gallerySaveImages += gallerySaveCallback;

            var paths = new List<string>();
            foreach (var texture in textures)
            {
                // Textures that fail to save are left out, so the native side can receive fewer
                // paths than textures; with three textures and an unreadable middle one, two paths
                // are sent and the reply list indexes those two.
                var path = SaveTextureToFile(texture);
                if (path != null)
                    paths.Add(path);
            }
            gallerySaveImagesCallback ??= new OpenHarmonyJSCallback(GalleryCallbacks.OnGallerySaveImages);
            m_GalleryManagerObj.Call("SaveImages", gallerySaveImagesCallback, paths.ToArray());
        }

        /// <summary>
        /// This function saves the given texture to app inner storage directory.
        /// </summary>
        ///
        /// <param name="gallerySaveCallback">This action is called after saving image.</param>
        /// <param name="texture">The texture to be saved.</param>
        static public void SaveImage(Action<string> gallerySaveCallback, Texture2D texture)
        {            
            GalleryCallbacks.gallerySaveImage += gallerySaveCallback;

            // A failed save leaves path null, and that null is still passed to the native call.
            var path = SaveTextureToFile(texture);
            gallerySaveImageCallback ??= new OpenHarmonyJSCallback(GalleryCallbacks.OnGallerySaveImage);
            m_GalleryManagerObj.Call("SaveImage", gallerySaveImageCallback, path);
        }

        /// <summary>
        /// Writes the texture as a JPG at quality 100 into Application.persistentDataPath and
        /// returns the full path; returns null, with a logged error, for a null or unreadable
        /// texture or any exception.
        /// </summary>
        static string? SaveTextureToFile(Texture2D texture)
        {
            try
            {
                if (texture == null)
                {
                    Debug.LogError("Texture is null.");
                    return null;
                }

                if (!texture.isReadable)
                {
                    Debug.LogError("Texture is unreadable.");
                    return null;
                }

                // Format: quabevia-image-1762925637123-9gjx6ft3
                DateTimeOffset utcDateTimeOffset = new DateTimeOffset(DateTime.UtcNow);
                // The name combines the current Unix time in milliseconds with the first 8 hex
                // digits of a new GUID ("N" format has no hyphens).
                var timestamp = utcDateTimeOffset.ToUnixTimeMilliseconds().ToString();
                var randomId = Guid.NewGuid().ToString("N").Substring(0, 8);
                var fileName = $"quabevia-image-{timestamp}-{randomId}.jpg";
                var path = Path.Combine(Application.persistentDataPath, fileName);
                // Draws a new random part until no file with that name exists; the timestamp stays
                // the same.
                while(File.Exists(path))
                {
                    randomId = Guid.NewGuid().ToString("N").Substring(0, 8);
                    fileName = $"quabevia-image-{timestamp}-{randomId}.jpg";
                    path = Path.Combine(Application.persistentDataPath, fileName);
                }

                // 编码为JPG字节数组
                var bytes = texture.EncodeToJPG(100);

                // 将字节数组写入文件               
                using (var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    // FileMode.Create would overwrite an existing file, but the loop above has
                    // already picked an unused name.
                    fileStream.Write(bytes, 0, bytes.Length);
                }
                
                return path;
            }
            catch (IOException e)
            {
                Debug.LogError("IOException: " + e.Message);
                return null;
            }
            catch (UnauthorizedAccessException e)
            {
                Debug.LogError("UnauthorizedAccessException: " + e.Message);
                return null;
            }
            catch (Exception e) // 捕获其他所有异常
            {
                Debug.LogError("Exception: " + e.Message + "\n" + e.StackTrace);
                return null;
            }
        }
    }
}
