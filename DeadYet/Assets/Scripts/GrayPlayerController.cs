/*
 * Moves the player body each frame from keyboard, mouse and gamepad input in a z-up document
 * space, then mirrors the result into the Unity transform and camera. Update runs jump, look, move
 * and sync in that order, so movement uses this frame's yaw and hop height. The world supplies
 * ground height and wall pushback; the body keeps only its hop offset, stamina and orientation.
 * Other systems take over by clearing controllable or setting cameraScripted, and after that only
 * the transform mirror keeps running.
 */
using UnityEngine;

namespace DeadYet
{
    /// <summary>
    /// The player body. Pure kinematic driver: no Rigidbody, no CharacterController.
    /// Position is authored in document coordinates (z-up) and mirrored to Unity via
    /// <see cref="GrayCoords"/>. Ground and walls are owned by <see cref="GrayWorld"/>.
    /// </summary>
    public class GrayPlayerController : MonoBehaviour
    {
        public const float EyeHeight = 1.62f;
        public const float WalkSpeed = 3.4f;
        public const float SprintSpeed = 6.0f;
        public const float Radius = 0.4f;
        public const float Height = 1.75f;

        /// <summary>
        /// Stamina runs from 0 to 100. Sprinting drains 9 per second, so a full bar lasts about 11
        /// seconds. Standing or walking regains 4 per second unless regenPaused is set.
        /// </summary>
        [Header("魂力")]
        public float stamina = 100f;
        public float sprintDrain = 9f;
        public float regen = 4f;
        public bool regenPaused;
        public int soups;

        [Header("视角（度）")]
        public float sensDeg = 0.15f;   // mouse, per raw pixel
        public float padTurnDeg = 110f; // stick, per second
        public float minPitch = -85f;
        public float maxPitch = 85f;
        public float deadZone = 0.15f;

        [Header("跳跃/攀爬")]
        public float jumpSpeed = 4.2f;
        public float gravity = 14f;
        /// <summary>
        /// Hop height above the ground, added to the sampled ground height; 0 means grounded.
        /// </summary>
        public float jumpOff;

        public bool controllable;
        public bool firstPerson;

        // Set when another system drives the camera; SyncTransform then leaves it alone.
        public bool cameraScripted;

        // Orientation; the camera mirrors it. yawDeg 0 = looking along +y.
        public float yawDeg;
        public float pitchDeg;

        // document-space body center (z up), mirrored by SyncTransform
        public float docX, docY, docZ;

        public bool moving;
        public GrayboxData data;
        public GrayWorld world;

        private Camera _cam;
        private bool _camInit;
        private float _jumpV;

        public DocV3 DocPos { get { return new DocV3(docX, docY, docZ); } }
        /// <summary>
        /// Normalised for display: 50 stamina gives 0.5.
        /// </summary>
        public float Stamina01 { get { return Mathf.Clamp01(stamina / 100f); } }

        // (sin yaw, cos yaw) doc forward vector
        public Vector2 ForwardDoc
        {
            get
            {
                float r = yawDeg * Mathf.Deg2Rad;
                return new Vector2(Mathf.Sin(r), Mathf.Cos(r));
            }
        }

        /// <summary>
        /// This is forward turned a quarter clockwise. At yaw 0, forward is +y and right is +x; at
        /// yaw 90, forward is +x and right is -y.
        /// </summary>
        public Vector2 RightDoc
        {
            get
            {
                float r = yawDeg * Mathf.Deg2Rad;
                return new Vector2(Mathf.Cos(r), -Mathf.Sin(r));
            }
        }

        /// <summary>
        /// With these removed, GrayWorld.Resolve is the only collision, so no physics pushes
        /// against the positions SyncTransform writes.
        /// </summary>
        private void Awake()
        {
            // Strip physics components: the body is driven kinematically.
            var cc = GetComponent<CharacterController>();
            if (cc != null) Destroy(cc);
            var rb = GetComponent<Rigidbody>();
            if (rb != null) Destroy(rb);
            var col = GetComponent<Collider>();
            if (col != null) Destroy(col);
        }

        public void AttachCamera(Camera cam) { _cam = cam; }

        /// <summary>Hard placement (spawn / re-spawn): face a world doc-point.</summary>
        public void PlaceAt(DocV3 p, Vector2 facing)
        {
            docX = p.x; docY = p.y;
            // Ground is resampled when a world is set, so p.z is used only when there is no world.
            docZ = world != null ? world.GroundHeight(docX, docY) : p.z;
            var d = facing - new Vector2(docX, docY);
            // Atan2 of (dx, dy) follows the ForwardDoc convention: a point straight along +y gives
            // yaw 0, and one along +x gives 90.
            yawDeg = Mathf.Atan2(d.x, d.y) * Mathf.Rad2Deg;
            pitchDeg = 8f;
            // A hard sync snaps the third-person camera instead of easing it from where it was.
            SyncTransform(true);
        }

        /// <summary>Vehicle / fast-travel hard placement (no facing preference).</summary>
        public void Teleport(float x, float y)
        {
            docX = x; docY = y;
            // Needs world to be set, unlike PlaceAt.
            docZ = world.GroundHeight(x, y);
            SyncTransform(true);
        }

        public void ToggleView()
        {
            firstPerson = !firstPerson;
        }

        /// <summary>Starts a hop from the ground; ignored while already airborne.</summary>
        public void Jump()
        {
            if (!controllable || jumpOff > 0.02f) return;      // already in a hop
            _jumpV = jumpSpeed;
            // Velocity is integrated before position. With jumpSpeed 4.2 and gravity 14, the hop
            // peaks near 0.63 after about 0.3 s and lands after about 0.6 s.
            jumpOff = 0.02f;                                   // leave ground this frame
        }

        /// <summary>Uses one soup to refill stamina.</summary>
        public void DrinkSoup()
        {
            if (soups <= 0) return;
            soups--;
            stamina = 100f;
        }

        /// <summary>Refills stamina without using a soup.</summary>
        public void Refill()
        {
            stamina = 100f;
        }

        private void Update()
        {
            UpdateJump();
            UpdateLook();
            UpdateMove();
            SyncTransform(false);
        }

        /// <summary>Rising/falling hop.</summary>
        private void UpdateJump()
        {
            if (jumpOff <= 0f && _jumpV <= 0f) return;
            _jumpV -= gravity * Time.deltaTime;
            jumpOff += _jumpV * Time.deltaTime;
            // On landing, offset and velocity are both zeroed, so the early return above skips
            // later frames.
            if (jumpOff <= 0f)
            {
                jumpOff = 0f;
                _jumpV = 0f;
            }
        }

        // ------------------------------ camera look ------------------------------
        private void UpdateLook()
        {
            if (!controllable || _cam == null) return;
            float dt = Time.deltaTime;

            float lx = Dead(Input.GetAxis("LookX"));
            float ly = Dead(Input.GetAxis("LookY"));

            if (Cursor.lockState == CursorLockMode.Locked)
            {
                // Mouse deltas are scaled by 10 before sensDeg, so one unit of Mouse X turns 1.5
                // degrees at the default 0.15. Mouse look only applies while the cursor is locked.
                float mx = Input.GetAxis("Mouse X") * 10f;
                float my = Input.GetAxis("Mouse Y") * 10f;
                yawDeg += mx * sensDeg;
                // Subtracting Y means moving the mouse up lowers the Euler pitch, which tilts the
                // view up.
                pitchDeg = Mathf.Clamp(pitchDeg - my * sensDeg, minPitch, maxPitch);
            }

            // Stick turning is rate-based and scaled by frame time: full deflection turns 110
            // degrees per second.
            yawDeg += lx * padTurnDeg * dt;
            pitchDeg = Mathf.Clamp(pitchDeg - ly * padTurnDeg * dt, minPitch, maxPitch);
        }

        /// <summary>
        /// Small readings become zero, but the rest are not rescaled, so the output jumps from 0 to
        /// about 0.15 at the edge.
        /// </summary>
        private float Dead(float v) { return Mathf.Abs(v) < deadZone ? 0f : v; }

        // ------------------------------ ground motion -----------------------------
        private void UpdateMove()
        {
            if (!controllable || world == null)
            {
                moving = false;
                return;
            }

            // ix is forward/back and iz is strafe; keys and stick are added together and each axis
            // is clamped.
            float ix = 0f, iz = 0f;
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow)) ix += 1f;
            if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow)) ix -= 1f;
            if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow)) iz += 1f;
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow)) iz -= 1f;
            float sy = Dead(Input.GetAxis("Vertical"));
            float sx = Dead(Input.GetAxis("Horizontal"));
            ix = Mathf.Clamp(ix + sy, -1f, 1f);
            iz = Mathf.Clamp(iz + sx, -1f, 1f);

            // When idle, the body still regains stamina and is re-grounded with jumpOff, so a hop
            // started while standing still rises and falls.
            if (Mathf.Abs(ix) < 0.01f && Mathf.Abs(iz) < 0.01f)
            {
                moving = false;
                if (!regenPaused) stamina = Mathf.Clamp(stamina + regen * Time.deltaTime, 0f, 100f);
                docZ = world.GroundHeight(docX, docY) + jumpOff;
                return;
            }

            Vector2 fwd = ForwardDoc, right = RightDoc;
            float vx = fwd.x * ix + right.x * iz;
            float vy = fwd.y * ix + right.y * iz;
            // Direction is normalised, so speed ignores stick deflection and diagonals. For
            // example, W plus D at yaw 0 gives (1,1) with length 1.414, and the step is still 3.4
            // times dt. The floor avoids dividing by zero.
            float len = Mathf.Max(Mathf.Sqrt(vx * vx + vy * vy), 0.0001f);

            // Sprinting needs stamina above 1. At 1 or below it drops back to walking, and that
            // frame regains stamina.
            bool sprint = (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)) && stamina > 1f;
            float spd = sprint ? SprintSpeed : WalkSpeed;
            float dt = Time.deltaTime;
            vx = vx / len * spd * dt;
            vy = vy / len * spd * dt;

            // stamina
            float regenNow = regenPaused ? 0f : regen;
            stamina = Mathf.Clamp(stamina + (sprint ? -sprintDrain : regenNow) * dt, 0f, 100f);

            docX += vx;
            docY += vy;

            // ground + walls handled by GrayWorld; input owns lateral, world owns Z
            float gz = world.GroundHeight(docX, docY);
            float px = docX, py = docY;
            // Above a hop height of 0.35 the move is kept unchanged, so the body can clear walls.
            // Lower than that, Resolve pushes px and py out, using the ground height sampled
            // before the push.
            if (jumpOff > 0.35f)
            {
                // high in a hop: no wall resolution
                docX = px;
                docY = py;
            }
            else
            {
                world.Resolve(ref px, ref py, gz, Radius, Height);
                docX = px;
                docY = py;
            }
            // Ground is sampled again at the resolved spot so that Z follows where the body ended
            // up.
            gz = world.GroundHeight(docX, docY);
            docZ = gz + jumpOff;
            moving = true;
        }

        // --------------------------- doc → Unity mirror ---------------------------
        public void SyncTransform(bool hard)
        {
            transform.position = GrayCoords.ToUnity(docX, docY, docZ);
            transform.rotation = Quaternion.Euler(0f, yawDeg, 0f);

            // The body transform is always mirrored; the camera is skipped if none is attached or
            // another system drives it.
            if (_cam == null || cameraScripted) return;
            Vector3 eyeUnity = GrayCoords.ToUnity(docX, docY, docZ + EyeHeight);
            Quaternion look = Quaternion.Euler(pitchDeg, yawDeg, 0f);
            Vector3 forward = look * Vector3.forward;

            if (firstPerson)
            {
                _cam.transform.position = eyeUnity;
                _cam.transform.rotation = look;
                return;
            }

            // In third person, the camera sits 4.6 behind the eye along the view direction and
            // 0.35 higher. Its y is kept at least 0.3 above the ground height under the body, not
            // under the camera.
            float boomLen = 4.6f;
            Vector3 target = eyeUnity - forward * boomLen + Vector3.up * 0.35f;
            float groundZ = world != null ? world.GroundHeight(docX, docY) : 0f;
            if (target.y < groundZ + 0.3f) target.y = groundZ + 0.3f;

            if (hard || !_camInit)
            {
                _cam.transform.position = target;
                _camInit = true;
            }
            else
            {
                // Easing that does not depend on frame rate: the remaining gap shrinks to 0.0015
                // of itself each second. At 60 fps, a is about 0.10 per frame.
                float a = 1f - Mathf.Pow(0.0015f, Time.deltaTime);
                _cam.transform.position = Vector3.Lerp(_cam.transform.position, target, a);
            }
            // Aims 1.5 ahead of and 0.25 above the eye, so the view centres slightly past the
            // body.
            _cam.transform.LookAt(eyeUnity + Vector3.up * 0.25f + forward * 1.5f);
        }
    }
}
