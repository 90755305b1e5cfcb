namespace DeadYet
{
    /// <summary>
    /// What the player is shown: a standing hint, a subtitle and a toast that clear when their seconds run out,
    /// the key legend (when showKeys) and, at the start, a tutorial hint (when showTutorial).
    /// </summary>
    public class GrayHud
    {
        public const string Legend = "WASD 移动 · Shift 疾跑 · Space 跳 · V 视角 · Q 喝汤 · F 采集 · E 乘船/浮升 · G 画质 · +/- 音量";
        public const string Tutorial = "向南穿过鬼门关，沿黄泉路走到渡口";

        public string hint = "", subtitle = "", toast = "";
        private float _subtitleLeft, _toastLeft;

        public GrayHud()
        {
            // The tutorial hint is set once, at construction. Later setting changes neither add
            // nor clear it.
            if (GraySettings.showTutorial) hint = Tutorial;
        }

        public string KeyLegend { get { return GraySettings.showKeys ? Legend : ""; } }

        public void SetHint(string text) { hint = text ?? ""; }

        public void SetSubtitle(string text, float seconds)
        {
            subtitle = text ?? "";
            _subtitleLeft = seconds;
        }

        public void Toast(string text, float seconds)
        {
            toast = text ?? "";
            _toastLeft = seconds;
        }

        /// <summary>Counts the timed texts down; each clears when its seconds run out.</summary>
        public void Tick(float dt)
        {
            // A duration of zero or less leaves the text until it is replaced. Otherwise the text
            // clears on the first tick that brings the count to 0 or below.
            if (_subtitleLeft > 0f && (_subtitleLeft -= dt) <= 0f) subtitle = "";
            if (_toastLeft > 0f && (_toastLeft -= dt) <= 0f) toast = "";
        }
    }
}
