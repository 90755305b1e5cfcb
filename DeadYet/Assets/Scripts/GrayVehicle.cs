/*
 * Runs two scripted rides that take control away from the player. In the boat, the player moves
 * south on their own while steering sideways past eddies. In the float, the body is lifted and set
 * back down. A Start method succeeds only from walk mode at the matching spot and clears
 * controllable. Update then writes the player's document position every frame until the ride ends
 * and control returns. atDock and atFloatPoint are only read here.
 */
using UnityEngine;

namespace DeadYet
{
    /// <summary>
    /// The two in-world rides:
    ///  - boat: the river crossing, steered left/right past eddies until the far bank
    ///  - float: a timed rise and fall of the character in place
    /// </summary>
    public class GrayVehicle
    {
        // Boat journey
        public const float StartY = -66f, DockX = -8f, EndY = -91f, LandX = -2f, LandY = -92.5f;
        public const float Speed = 7.5f, Steer = 6f, XRange = 11f;
        // Float
        public const float FloatDur = 7f, FloatMaxH = 20f;

        /// <summary>
        /// The three eddy centres pair with EddyY by index.
        /// </summary>
        private static readonly float[] EddyX = { -4.5f, 3.5f, -2f };
        private static readonly float[] EddyY = { -72f, -78f, -84f };
        private const float EddyR = 2.4f;

        public string mode = "walk"; // walk | boat | float
        public bool atDock, atFloatPoint;

        private readonly GrayPlayerController _player;
        private readonly GrayWorld _world;
        private readonly GrayHud _hud;
        private float _bx, _by, _ft;
        private bool[] _eddyHit = new bool[EddyX.Length];

        public bool Active { get { return mode != "walk"; } }

        public GrayVehicle(GrayPlayerController player, GrayWorld world, GrayHud hud)
        {
            _player = player; _world = world; _hud = hud;
        }

        public bool StartBoat()
        {
            if (mode != "walk" || !atDock) return false;
            mode = "boat";
            _player.controllable = false;
            // Every trip restarts at the dock and re-arms all eddies.
            _bx = DockX; _by = StartY;
            for (int i = 0; i < _eddyHit.Length; i++) _eddyHit[i] = false;
            _hud.SetHint("【已登船】A / D 操舟避开漩涡 · 抵南岸自动下船");
            _hud.SetSubtitle("（解开缆绳。船往南去了。）", 2.4f);
            return true;
        }

        public bool StartFloat()
        {
            if (mode != "walk" || !atFloatPoint) return false;
            mode = "float";
            _player.controllable = false;
            _ft = 0f;
            _hud.SetHint("");
            _hud.SetSubtitle("（魂轻了。望乡台在北面，很高。）", 3f);
            return true;
        }

        public void Update(float dt)
        {
            if (mode == "boat") UpdateBoat(dt);
            else if (mode == "float") UpdateFloat(dt);
        }

        private void UpdateBoat(float dt)
        {
            float dir = 0f;
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow)) dir -= 1f;
            if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow)) dir += 1f;
            float ax = Input.GetAxis("Horizontal");
            // Stick input above 0.15 is added to the keys, and the sum is clamped to full steer.
            if (Mathf.Abs(ax) > 0.15f) dir = Mathf.Clamp(dir + ax, -1f, 1f);
            // Steering moves 6 units per second, kept within 11 of x=0, while forward travel is
            // 7.5 per second south; the 25 units from -66 to -91 take about 3.3 seconds.
            _bx = Mathf.Clamp(_bx + dir * Steer * dt, -XRange, XRange);
            _by -= Speed * dt;
            for (int i = 0; i < EddyX.Length; i++)
            {
                // Each eddy costs 12 stamina at most once per trip, never taking stamina below 0.
                if (_eddyHit[i]) continue;
                float d = Mathf.Sqrt((_bx - EddyX[i]) * (_bx - EddyX[i]) + (_by - EddyY[i]) * (_by - EddyY[i]));
                if (d < EddyR)
                {
                    _eddyHit[i] = true;
                    _player.stamina = Mathf.Max(0f, _player.stamina - 12f);
                    _hud.Toast("船身一沉 · 撞上漩涡（魂力 -12）", 2.6f);
                    _hud.SetSubtitle("（水在船底转了个圈。）", 1.8f);
                }
            }
            _player.docX = _bx;
            _player.docY = _by;
            // The boat rides 0.35 above the ground height sampled at its position.
            _player.docZ = _world.GroundHeight(_bx, _by) + 0.35f;
            if (_by <= EndY)
            {
                mode = "walk";
                _player.controllable = true;
                // On arrival the player is placed at the fixed landing point, not at the boat's
                // last x.
                _player.Teleport(LandX, LandY);
                _hud.SetHint("");
                _hud.SetSubtitle("（船靠了南岸。前头是孟婆庄。）", 2.8f);
                _hud.Toast("已抵达南岸渡口", 2.6f);
            }
        }

        private void UpdateFloat(float dt)
        {
            _ft += dt;
            float t = Mathf.Clamp01(_ft / FloatDur);
            // Half a sine wave: height peaks at 20 at 3.5 s and comes back to 0 at 7 s.
            float rise = Mathf.Sin(t * Mathf.PI) * FloatMaxH;
            _player.docZ = _world.GroundHeight(_player.docX, _player.docY) + rise;
            if (_ft >= FloatDur)
            {
                mode = "walk";
                _player.controllable = true;
                // The final frame sets Z exactly to ground height rather than relying on the last
                // sine sample.
                _player.docZ = _world.GroundHeight(_player.docX, _player.docY);
                _hud.SetSubtitle("（魂落回身上。该走了。）", 2.4f);
            }
        }
    }
}
