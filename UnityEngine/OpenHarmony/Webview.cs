/*
 * Wraps platform web views that live on the ETS side and are driven through one shared
 * "WebviewManager" JS object. Each instance owns an index into static tables of serializable
 * layout records. A layout change marks the record dirty, and once the view has finished
 * initializing the whole table is sent as a JSON array. Control calls such as loading or
 * navigation are queued per instance and drained in order, pausing whenever a call starts a page
 * load until ETS reports it loaded. ETS drives the state machine and delivers errors, console
 * output and messages through three static callbacks registered once in the static constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.OpenHarmony
{
    public class Webview
    {
        /// <summary>
        /// Stays -1 only until the constructor assigns a slot; it is the key into both static
        /// dictionaries.
        /// </summary>
        public int Index { get; private set; } = -1;

        [Serializable]
        public class WebviewAttributes
        {
            public int borderWidth = 0;
            public string borderColor = "#ffffff";
            public int borderRadius = 0;
            public int borderStyle = 0;
            public string backgroundColor = "#ffffff";
        }

        /// <summary>
        /// Per-view record serialized with JsonUtility and sent to ETS; Delete sets valid to false,
        /// which frees the index for reuse while the record stays in the table.
        /// </summary>
        [Serializable]
        private class WebviewInfo
        {
            public int index = -1;
            public bool valid = true;
            public int x = 0;
            public int y = 0;
            public int w = 0;
            public int h = 0;
            public string url = null;
            public bool visible = false;
            public WebviewAttributes attributes = new WebviewAttributes();
        }

        [Serializable]
        private class WebviewInfoList
        {
            public List<WebviewInfo> webviewInfos;
        }

        /// <summary>
        /// Looked up in the static table on every access, so it yields null if Index has no entry.
        /// </summary>
        private WebviewInfo webviewInfo => _webviewInfos.TryGetValue(Index, out var info) ? info : null;

        /// <summary>
        /// Keys always run from 0 to Count-1, because entries are added only at indices from
        /// GetAvailableIndex and are never removed, only overwritten on reuse.
        /// </summary>
        private static Dictionary<int, WebviewInfo> _webviewInfos = new Dictionary<int, WebviewInfo>();
        private static Dictionary<int, Webview> _webviews = new Dictionary<int, Webview>();
        private static OpenHarmonyJSObject _webviewManager;

        /// <summary>
        /// Runs once before first use and hands over the callbacks in the order state, event,
        /// message.
        /// </summary>
        static Webview()
        {
            _webviewManager = new OpenHarmonyJSObject("WebviewManager");
            _webviewManager.Call("RegisterCallbacks", new OpenHarmonyJSCallback(WebviewStateCallback),
                new OpenHarmonyJSCallback(WebviewEventCallback), new OpenHarmonyJSCallback(WebviewReceiveMessageCallback));
        }

        /// <summary>
        /// The numeric order matters: the sync methods treat any value at or below Initing as not
        /// ready.
        /// </summary>
        private enum WebviewState // 与 ETS 侧保持一致
        {
            Invalid = -1,
            Initing = 0,
            Initialized = 1,
            Loading = 2,
            Loaded = 3,
        }

        /// <summary>
        /// Invalid is always accepted and afterwards blocks every change; from Initing only
        /// Initialized is accepted and from Loading only Loaded, and both of these flush pending
        /// layout and queued calls; from Initialized or Loaded any value is taken. For example,
        /// setting Loading while Initing is ignored.
        /// </summary>
        private WebviewState State
        {
            get => _state;
            set
            {
                if (value == WebviewState.Invalid)
                {
                    _state = value;
                    return;
                }
                switch (_state)
                {
                    case WebviewState.Initing:
                        if (value == WebviewState.Initialized)
                        {
                            _state = value;
                            // Flushing the layout first may move the state to Loading, in which
                            // case the control flush below stops before running any queued call.
                            SyncWebviewInfoToETS();
                            SyncWebviewControlToETS();
                        }
                        break;
                    case WebviewState.Loading:
                        if (value == WebviewState.Loaded)
                        {
                            _state = value;
                            SyncWebviewInfoToETS();
                            SyncWebviewControlToETS();
                        }
                        break;
                    case WebviewState.Invalid:
                        break;
                    default:
                        _state = value;
                        break;
                }
            }
        }

#region 提供操作接口

        // -------------------------- Webview 信息接口 -------------------------- //
        public bool IsValid => webviewInfo.valid;

        public bool Visible
        {
            get => webviewInfo.visible;
            set
            {
                // Unchanged values return early so no redundant sync is sent; the Position, Size
                // and Url setters follow the same pattern.
                if (webviewInfo.visible == value) return;
                webviewInfo.visible = value;
                isInfoDirty = true;
                SyncWebviewInfoToETS();
            }
        }

        public Vector2Int Position
        {
            get => new Vector2Int(webviewInfo.x, webviewInfo.y);
            set
            {
                if (webviewInfo.x == value.x && webviewInfo.y == value.y) return;
                webviewInfo.x = value.x;
                webviewInfo.y = value.y;
                isInfoDirty = true;
                SyncWebviewInfoToETS();
            }
        }
        
        public Vector2Int Size
        {
            get => new Vector2Int(webviewInfo.w, webviewInfo.h);
            set
            {
                if (webviewInfo.w == value.x && webviewInfo.h == value.y) return;
                webviewInfo.w = value.x;
                webviewInfo.h = value.y;
                isInfoDirty = true;
                SyncWebviewInfoToETS();
            }
        }

        public string Url
        {
            get => webviewInfo.url;
            set
            {
                if (webviewInfo.url == value) return;
                webviewInfo.url = value;
                isInfoDirty = true;
                SyncWebviewInfoToETS();
            }
        }
        // -------------------------- Webview 信息接口结束 -------------------------- //

        public Webview(int leftMargin = 0, int topMargin = 0, int rightMargin = 0, int bottomMargin = 0, bool visible = true)
        {
            // Reuses the slot of a deleted view when one exists, otherwise takes the next index.
            Index = GetAvailableIndex();
            var info = new WebviewInfo
            {
                index = Index,
                valid = true,
                visible = visible,
            };
            // Must come before SetMargins, which reads and writes the record through webviewInfo.
            _webviewInfos[Index] = info;
            SetMargins(leftMargin, topMargin, rightMargin, bottomMargin);
            isInfoDirty = true;
            State = WebviewState.Initing;
            // Registered before the first sync so that state callbacks for this index can find the
            // instance.
            _webviews[Index] = this;
            // SetMargins could not sync while the view is Initing, so creation forces the first
            // send; the Loading request inside it is ignored in Initing, and only isInfoDirty is
            // cleared.
            SyncWebviewInfoToETS(true);
            
            // 添加 JS 通信的代理名称
            var methodList = new string[] {
                "RegisterCSharpMessageListener",
                "UnregisterCSharpMessageListener",
                "SendMessageToCSharp"
            };
            // This proxy registration and the Reload after it are only queued; they run once ETS
            // reports Initialized.
            RegisterJavaScriptProxy("WebviewUtils", methodList);
            Reload();
        }

        /// <summary>
        /// The record stays in the table with valid set to false, so ETS receives it in the next
        /// full sync and a later constructor can take the index; Invalid then blocks any further
        /// state change.
        /// </summary>
        public void Delete()
        {
            DeleteJavaScriptRegister("WebviewUtils");
            webviewInfo.valid = false;
            isInfoDirty = true;
            funcQueue.Clear();
            SyncWebviewInfoToETS();
            State = WebviewState.Invalid;
        }

        /// <summary>
        /// Converts margins to a rectangle using the current screen size: with Screen.width 1080,
        /// left 20 and right 40, x is 20 and w is 1080 - 20 - 40 = 1020; the height follows the
        /// same rule with top and bottom.
        /// </summary>
        public void SetMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            webviewInfo.x = leftMargin;
            webviewInfo.y = topMargin;
            webviewInfo.w = Screen.width - leftMargin - rightMargin;
            webviewInfo.h = Screen.height - topMargin - bottomMargin;
            isInfoDirty = true;
            SyncWebviewInfoToETS();
        }

        /// <summary>
        /// Stores the given object itself, so later edits to it are sent only with a subsequent
        /// sync that something else marks dirty.
        /// </summary>
        public void SetWebviewAttributes(WebviewAttributes attributes)
        {
            webviewInfo.attributes = attributes;
            isInfoDirty = true;
            SyncWebviewInfoToETS();
        }

        /// <summary>
        /// The boolean passed to AddFuncToQueue marks calls that start a page load; such calls
        /// pause the queue until ETS reports Loaded.
        /// </summary>
        public void LoadHTMLString(string contents, string baseUrl)
        {
            AddFuncToQueue("LoadHTMLString", true, new object[] { Index, contents, baseUrl });
        }

        public void LoadData(string contents, string mimeType, string encoding, string baseUrl)
        {
            AddFuncToQueue("LoadData", true, new object[] { Index, contents, mimeType, encoding, baseUrl });
        }
        
        /// <summary>
        /// Does not start a load, so calls queued after it run right away in the same drain.
        /// </summary>
        public void EvaluateJS(string jsContents)
        {
            AddFuncToQueue("EvaluateJS", false, new object[] { Index, jsContents });
        }

        public void Reload()
        {
            AddFuncToQueue("Reload", true, new object[] { Index });
        }

        public void StopLoading()
        {
            AddFuncToQueue("StopLoading", false, new object[] { Index });
        }
        
        public void GoForward()
        {
            AddFuncToQueue("GoForward", true, new object[] { Index });
        }

        public void GoBack()
        {
            AddFuncToQueue("GoBack", true, new object[] { Index });
        }

        public void RegisterJavaScriptProxy(string className, string[] methodList, string[] asyncMethodList = null, string permission = null)
        {
            // Nulls become an empty array and an empty string, so ETS receives all five arguments.
            if (asyncMethodList == null) asyncMethodList = new string[0];
            if (permission == null) permission = "";
            AddFuncToQueue("RegisterJavaScriptProxy", false, new object[] { Index, className, methodList, asyncMethodList, permission });
        }

        public void DeleteJavaScriptRegister(string className)
        {
            AddFuncToQueue("DeleteJavaScriptRegister", false, new object[] { Index, className });
        }

        public event Action<string> OnError;
        public event Action<string> OnHttpError;
        public event Action<string> OnConsole;

        /// <summary>
        /// Static: messages from every view arrive on this one event, without a view index.
        /// </summary>
        public static event Action<string, string> OnReceiveMessage;

        /// <summary>
        /// Bypasses the queue and the state checks and goes straight to the shared manager.
        /// </summary>
        public static void PostMessageToJavaScript(string messageType, string messageData)
        {
            _webviewManager.Call("PostMessageToJavaScript", messageType, messageData);
        }

#endregion

        private static WebviewInfo GetInfo(int index)
        {
            _webviewInfos.TryGetValue(index, out var info);
            return info;
        }

        private static Webview GetWebview(int index)
        {
            _webviews.TryGetValue(index, out var webview);
            return webview;
        }

        /// <summary>
        /// Skips while the view is still initializing or has nothing new, unless isCreating forces
        /// the send. The full table, including deleted records, is sent, and the method then
        /// requests Loading, which the State setter accepts only from Initialized or Loaded.
        /// </summary>
        private void SyncWebviewInfoToETS(bool isCreating = false)
        {
            if (!isCreating && (State <= WebviewState.Initing || !isInfoDirty)) return;

            var infoList = new WebviewInfoList
            {
                webviewInfos = _webviewInfos.Values.ToList(),
            };
            var args = WrapperJsonStringStrip(JsonUtility.ToJson(infoList));
            _webviewManager.Call("SyncWebviewInfo", args);
            State = WebviewState.Loading;
            isInfoDirty = false;
        }

        private void SyncWebviewControlToETS()
        {
            // isFuncQueueDirty stays true if the loop stops early on Loading, so the next
            // Initialized or Loaded transition resumes draining; the check runs before each
            // dequeue, so a load-triggering call still executes and only the calls after it wait.
            if (State <= WebviewState.Initing || funcQueue.Count == 0 || !isFuncQueueDirty) return;
            while (funcQueue.Count > 0)
            {
                if (State == WebviewState.Loading) return; // 在加载状态跳出队列执行, 等待加载完毕
                var funcCall = funcQueue.Dequeue();
                if (funcCall._triggerLoad) // 部分控制函数会触发加载，切换为加载状态
                    State = WebviewState.Loading;
                funcCall.Execute();
            }
            isFuncQueueDirty = false;
        }
        
        /// <summary>
        /// With records 0, 1 and 2, where 1 is deleted, this returns 1; with all three valid it
        /// returns 3, which is unused because the keys run from 0 to Count-1.
        /// </summary>
        private static int GetAvailableIndex()
        {
            foreach (var info in _webviewInfos.Values)
                if (!info.valid) return info.index;
            return _webviewInfos.Count;
        }

        /// <summary>
        /// Keeps the text from the first '[' to the last ']' inclusive, so {"webviewInfos":[{...}]}
        /// becomes [{...}]; empty input, "{}" or a missing bracket pair yields "[]".
        /// </summary>
        private static string WrapperJsonStringStrip(string wrapperJson)
        {
            if (string.IsNullOrEmpty(wrapperJson) || wrapperJson == "{}")
                return "[]";
            int startIndex = wrapperJson.IndexOf("[");
            int lastIndex = wrapperJson.LastIndexOf("]") + 1;
            if (startIndex != -1 && lastIndex != 0 && lastIndex > startIndex)
                return wrapperJson.Substring(startIndex, lastIndex - startIndex);
            return "[]";
        }

        /// <summary>
        /// These fields are per instance, so each view drains its own queue against its own state.
        /// </summary>
        private Queue<OpenHarmonyFuncCall> funcQueue = new Queue<OpenHarmonyFuncCall>();
        private bool isInfoDirty = false;
        private bool isFuncQueueDirty = false;
        private WebviewState _state = WebviewState.Initing;

        /// <summary>
        /// Enqueues the call and then tries to drain at once; the call runs immediately only if the
        /// view is initialized and not loading.
        /// </summary>
        private void AddFuncToQueue(string funcName, bool triggerLoad, params object[] parameters)
        {
            funcQueue.Enqueue(new OpenHarmonyFuncCall(funcName, triggerLoad, parameters));
            isFuncQueueDirty = true;
            SyncWebviewControlToETS();
        }

        /// <summary>
        /// Holds one deferred call to the shared manager; its parameter array already begins with
        /// the view index.
        /// </summary>
        private class OpenHarmonyFuncCall
        {
            private string _funcName;
            private object[] _parameters;
            public bool _triggerLoad;

            public OpenHarmonyFuncCall(string funcName, bool triggerLoad, params object[] parameters) 
            {
                _funcName = funcName;
                _parameters = parameters;
                _triggerLoad = triggerLoad;
            }

            public void Execute()
            {
                _webviewManager.Call(_funcName, _parameters);
            }
        }

#region Callbacks
        /// <summary>
        /// args[0] is the view index and args[1] the numeric state; unknown indices are ignored,
        /// and the value passes through the State setter's transition rules.
        /// </summary>
        private static object WebviewStateCallback(params OpenHarmonyJSObject[] args)
        {
            var index = args[0].As<int>();
            var info = GetInfo(index);
            var webview = GetWebview(index);
            if (info == null || webview == null) return null;

            var eventType = (WebviewState)args[1].As<int>();
            webview.State = eventType;
            return null;
        }

        /// <summary>
        /// args are the index, the event name and the message; Error and HttpError are also logged
        /// as errors, Console reaches only subscribers, and unknown names are logged.
        /// </summary>
        private static object WebviewEventCallback(params OpenHarmonyJSObject[] args)
        {
            var index = args[0].As<int>();
            var webview = GetWebview(index);
            if (webview == null) return null;

            var eventType = args[1].As<string>();
            var eventMessage = args[2].As<string>();

            switch (eventType)
            {
                case "Error":
                    webview.OnError?.Invoke(eventMessage);
                    Debug.LogError("Error: " + eventMessage + ".");
                    break;
                case "HttpError":
                    webview.OnHttpError?.Invoke(eventMessage);
                    Debug.LogError("HttpError: " + eventMessage + ".");
                    break;
                case "Console":
                    webview.OnConsole?.Invoke(eventMessage);
                    break;
                default:
                    Debug.LogError("Unknown Webview Event Name: " + eventType + " , Event Message: " + eventMessage + ".");
                    break;
            }
            return null;
        }

        /// <summary>
        /// Not tied to a view: both string arguments go to the static OnReceiveMessage.
        /// </summary>
        private static object WebviewReceiveMessageCallback(params OpenHarmonyJSObject[] args)
        {
            var messageType = args[0].As<string>();
            var messageData = args[1].As<string>();
            
            OnReceiveMessage?.Invoke(messageType, messageData);
            return null;
        }
#endregion Callbacks
    }
}
