/*
 * Replaces gray-box placeholder geometry with art meshes loaded from Resources under "Art/", and
 * leaves the gray box as it is whenever a mesh cannot be found. Each Apply method loads its mesh
 * through the shared cache and returns false or 0 if the mesh is missing. Otherwise it hides the
 * named gray-box children it finds with the recursive FindChild, then adds a new child holding a
 * MeshFilter and MeshRenderer at a position converted by GrayCoords.ToUnity. Path slabs and
 * flowers are not single objects: their transforms are collected as matrices and handed to a
 * GrayArtInstancer, which redraws them every frame with instanced draw calls.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DeadYet
{
    /// <summary>
    /// 正式模型层（灰盒 fallback 原样保留）。
    /// 模型缺失一律安全回退灰盒 → 不影响通关。
    /// </summary>
    public static class GrayArt
    {
        /// <summary>
        /// Prefix for every Resources path, so a name like "SM_GM_Gate_01" resolves to
        /// "Art/SM_GM_Gate_01" relative to a Resources folder.
        /// </summary>
        private const string Dir = "Art/";
        /// <summary>
        /// Keyed by the bare name without Dir, and it also stores null results, so a missing model
        /// is looked up in Resources only once for the life of the process.
        /// </summary>
        private static readonly Dictionary<string, Mesh> Cache = new Dictionary<string, Mesh>();

        /// <summary>从 Resources 加载模型（先取预制体内 MeshFilter，再直接取 Mesh），结果缓存。</summary>
        public static Mesh Load(string name)
        {
            Mesh cached;
            // A cached null also returns here, which is how repeated calls for an absent model
            // skip the Resources lookups.
            if (Cache.TryGetValue(name, out cached)) return cached;
            Mesh m = null;
            // The prefab route is tried first, taking the first MeshFilter found on the prefab
            // root or its descendants.
            GameObject go = Resources.Load<GameObject>(Dir + name);
            if (go != null)
            {
                MeshFilter f = go.GetComponentInChildren<MeshFilter>();
                if (f != null) m = f.sharedMesh;
            }
            // Falls back to a plain Mesh asset at the same path, for models stored as meshes
            // rather than prefabs.
            if (m == null) m = Resources.Load<Mesh>(Dir + name);
            // Written even when m is null, so the miss is remembered.
            Cache[name] = m;
            return m;
        }

        /// <summary>城门灰盒上盖 SM_GM_Gate_01。</summary>
        public static bool ApplyGate(Transform root, Material mat)
        {
            Mesh gate = Load("SM_GM_Gate_01");
            if (gate == null || root == null) return false;

            // 隐藏灰盒“门楼”组件（原结构保留、绝不删除）
            string[] towerBits = { "BLK_GATE_LINTEL", "BLK_GATE_TOWER", "BLK_GATE_ROOF", "BLK_GATE_PLAQUE" };
            // The pieces are only deactivated, never destroyed, so the gray-box structure stays in
            // the hierarchy, and any name not found is skipped.
            foreach (string tb in towerBits)
            {
                Transform child = FindChild(root, tb);
                if (child != null) child.gameObject.SetActive(false);
            }

            // 门楼模型：作 root 子物体
            GameObject go = new GameObject("SM_GM_Gate_01");
            // worldPositionStays is false, so the localPosition set next is measured from root.
            go.transform.SetParent(root, false);
            go.transform.localPosition = GrayCoords.ToUnity(0f, 19f, 0f);
            go.AddComponent<MeshFilter>().sharedMesh = gate;
            var r = go.AddComponent<MeshRenderer>();
            r.sharedMaterial = GrayMaterials.Get(GrayMaterials.Stone);

            // 匾额 + 钩挂灵幡
            AttachQuad(go.transform, "Plaque", GrayMaterials.Get(GrayMaterials.Plaque),
                GrayCoords.ToUnity(0f, 26.4f, 3.2f), new Vector2(5f, 1.8f));
            // Both banners share one material and are mirrored at gray-box x = -6.4 and x = 6.4,
            // and their positions are offsets from the gate model object, not from root.
            Material cloth = GrayMaterials.Get(GrayMaterials.Banner);
            AttachQuad(go.transform, "Banner_L", cloth,
                GrayCoords.ToUnity(-6.4f, 23f, 3.3f), new Vector2(0.9f, 3.4f));
            AttachQuad(go.transform, "Banner_R", cloth,
                GrayCoords.ToUnity(6.4f, 23f, 3.3f), new Vector2(0.9f, 3.4f));

            Debug.Log("[DeadYet] 鬼门关楼：已替换灰盒 + 匾额/幡布（" + gate.name + "）");
            return true;
        }

        /// <summary>匾额/幡布平面片（Unity 轴）。</summary>
        private static GameObject AttachQuad(Transform parent, string name, Material mat,
            Vector3 pos, Vector2 size)
        {
            // Builds a new, uncached Mesh on every call, centred on the object's origin in its
            // local XY plane.
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent, false);
            go.transform.localPosition = pos;
            MeshFilter f = go.AddComponent<MeshFilter>();
            Mesh m = new Mesh { name = "Quad_" + name };
            // Half extents: size (5, 1.8) gives corners at x = ±2.5 and y = ±0.9.
            float hx = size.x / 2f, hy = size.y / 2f;
            m.vertices = new[]
            {
                new Vector3(-hx, -hy, 0), new Vector3(hx, -hy, 0),
                new Vector3(hx, hy, 0), new Vector3(-hx, hy, 0)
            };
            // Two triangles, 0-1-2 and 0-2-3, cover the quad in the vertex order given above.
            m.triangles = new[] { 0, 1, 2, 0, 2, 3 };
            // UVs map the whole texture once across the quad, with (0,0) at the bottom-left
            // vertex.
            m.uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) };
            m.RecalculateNormals();
            f.sharedMesh = m;
            var r = go.AddComponent<MeshRenderer>();
            r.sharedMaterial = mat;
            return go;
        }

        /// <summary>角色外壳：优先 CH_PLAYER_SOUL_001，缺失则 SM_Player_Wraith_01。</summary>
        public static Mesh PlayerMesh()
        {
            Mesh m = Load("CH_PLAYER_SOUL_001");
            // The second model is loaded only when the first is absent, and the result may still
            // be null.
            return m != null ? m : Load("SM_Player_Wraith_01");
        }

        /// <summary>怪物模型（不存在回退灰盒）。</summary>
        public static Mesh EnemyMesh(string kind)
        {
            // Only these two exact kinds get the grudge-soul model, and every other value,
            // including null, gets the wander-soul model.
            if (kind == "wraith" || kind == "yinshou")
                return Load("MOB_GrudgeSoul_01");
            return Load("MOB_WanderSoul_01");
        }

        /// <summary>城隍庙牌坊 + 石狮。</summary>
        public static bool ApplyChenghuang(Transform root)
        {
            if (root == null) return false;
            // Both meshes are loaded independently, so the lions and the arch can each be replaced
            // without the other.
            Mesh stone = Load("SM_CH_Stone_01");
            Mesh arch = Load("SM_CH_Arch_01");

            // 两座狮 = 同一模型双实例（灰盒 _L 在 x=-84、_R 在 x=-80）
            if (stone != null)
            {
                // Lions are hidden only inside this branch, so they stay visible when the stone
                // model is missing.
                string[] stoneBits = { "CH_LION_L", "CH_LION_R" };
                foreach (string sb in stoneBits)
                {
                    Transform child = FindChild(root, sb);
                    if (child != null) child.gameObject.SetActive(false);
                }
                // 双实例：x=-84 / x=-80，y=-32 / z=0 同坐标
                Vector2[] standPositions = { new Vector2(-84f, -32f), new Vector2(-80f, -32f) };
                foreach (Vector2 p in standPositions)
                {
                    GameObject go = new GameObject("SM_CH_Stone_01");
                    go.transform.SetParent(root, false);
                    go.transform.localPosition = GrayCoords.ToUnity(p.x, p.y, 0f);
                    go.AddComponent<MeshFilter>().sharedMesh = stone;
                    var r = go.AddComponent<MeshRenderer>();
                    r.sharedMaterial = GrayMaterials.Get(GrayMaterials.Stone);
                }
                Debug.Log("[DeadYet] 石狮：已替换灰盒（" + stone.name + "）");
            }

            if (arch != null)
            {
                string[] archBits = { "CH_PAILOU_L", "CH_PAILOU_R", "CH_PAILOU_TOP" };
                foreach (string ab in archBits)
                {
                    Transform child = FindChild(root, ab);
                    if (child != null) child.gameObject.SetActive(false);
                }
                GameObject go = new GameObject("SM_CH_Arch_01");
                go.transform.SetParent(root, false);
                go.transform.localPosition = GrayCoords.ToUnity(-82f, -26f, 0f);
                go.AddComponent<MeshFilter>().sharedMesh = arch;
                var r = go.AddComponent<MeshRenderer>();
                r.sharedMaterial = GrayMaterials.Get(GrayMaterials.Wood);
                // 匾额平面（ApplyGate 同款）
                AttachQuad(go.transform, "Plaque", GrayMaterials.Get(GrayMaterials.Plaque),
                    GrayCoords.ToUnity(-82f, -20.65f, 0.75f) - go.transform.localPosition, new Vector2(5f, 1.8f));
                Debug.Log("[DeadYet] 牌坊：已替换灰盒（" + arch.name + "）");
            }
            // True if at least one of the two replacements happened.
            return stone != null || arch != null;
        }

        /// <summary>NPC→模型映射。未知 id 或 mesh 缺失 → 原样回退灰盒。</summary>
        private static readonly Dictionary<string, string> NpcMap = new Dictionary<string, string>
        {
            { "NPC_HWC_001", "SK_NPC_XieBian_01" },
            { "NPC_HWC_002", "SK_NPC_FanWujiu_01" },
            { "NPC_MP_001", "SK_NPC_Mengpo_01" },
            { "NPC_BD_001", "SK_NPC_Ferryman_01" },
            { "NPC_NT_001", "SK_NPC_NiuTou_01" },
            { "NPC_MM_001", "SK_NPC_MaMian_01" },
            { "NPC_PG_001", "SK_NPC_CuiPanguan_01" },
            { "NPC_JY_001", "SK_NPC_JiaYe_01" },
            { "NPC_SY_001", "SK_NPC_SuoYe_01" }
        };

        public static bool ApplyNpc(GameObject npcGo, string npcId, Material mat)
        {
            if (npcGo == null) return false;
            string name;
            // The id must match a key in NpcMap exactly, and a null id makes
            // Dictionary.TryGetValue throw.
            if (!NpcMap.TryGetValue(npcId, out name)) return false;
            Mesh m = Load(name);
            if (m == null) return false;

            // Only direct children are checked here, unlike the recursive FindChild, and any Body,
            // Head or Prop child is hidden.
            for (int i = 0; i < npcGo.transform.childCount; i++)
            {
                Transform part = npcGo.transform.GetChild(i);
                if (part.name == "Body" || part.name == "Head" || part.name == "Prop")
                    part.gameObject.SetActive(false);
            }
            GameObject go = new GameObject(name);
            go.transform.SetParent(npcGo.transform, false);
            go.transform.localPosition = Vector3.zero;
            go.AddComponent<MeshFilter>().sharedMesh = m;
            var r = go.AddComponent<MeshRenderer>();
            // Every NPC model gets the shared Cloth material, whatever its id.
            r.sharedMaterial = GrayMaterials.Get(GrayMaterials.Cloth);
            return true;
        }

        /// <summary>驿站中枢：有 SM_HQ_Station_01 才替换，木构属 wood。</summary>
        public static bool ApplyStation(Transform root, Material mat)
        {
            Mesh station = Load("SM_HQ_Station_01");
            if (station == null || root == null) return false;
            string[] bits = { "STN_ROOF", "STN_POST_A", "STN_POST_B", "STN_POST_C", "STN_POST_D",
                "STN_TABLE", "STN_BEAM_A", "STN_BEAM_B" };
            foreach (string b in bits)
            {
                Transform t = FindChild(root, b);
                if (t != null) t.gameObject.SetActive(false);
            }
            GameObject go = new GameObject("SM_HQ_Station_01");
            go.transform.SetParent(root, false);
            go.transform.localPosition = GrayCoords.ToUnity(-6.75f, -14f, 0);
            go.AddComponent<MeshFilter>().sharedMesh = station;
            var r = go.AddComponent<MeshRenderer>();
            r.sharedMaterial = GrayMaterials.Get(GrayMaterials.Wood);

            // The bench is handled on its own after the model is placed, and a root without
            // STN_BENCH is left as it is.
            Transform bench = FindChild(root, "STN_BENCH");
            if (bench != null) bench.gameObject.SetActive(false);

            // The sign offset is measured from the station model object, because the quad is
            // parented to it.
            AttachQuad(go.transform, "Sign", GrayMaterials.Get(GrayMaterials.Sign),
                GrayCoords.ToUnity(0.9f, -12.4f, 2.6f), new Vector2(1.6f, 0.8f));

            Debug.Log("[DeadYet] 驿站：已替换灰盒（" + station.name + "）");
            return true;
        }

        /// <summary>奈何桥段：挂载奈何桥模型。</summary>
        public static bool ApplyBridge(Transform root, Material mat)
        {
            Mesh b = Load("SM_NH_Bridge_01");
            if (b == null || root == null) return false;
            GameObject go = new GameObject("SM_NH_Bridge_01");
            go.transform.SetParent(root, false);
            go.transform.localPosition = GrayCoords.ToUnity(0f, -81f, 2f);
            go.AddComponent<MeshFilter>().sharedMesh = b;
            var r = go.AddComponent<MeshRenderer>();
            // A caller-supplied material takes priority, and the lit template is used only when
            // mat is null.
            r.sharedMaterial = mat != null ? mat : GrayboxSceneBuilder.GetLitTemplate();
            Debug.Log("[DeadYet] 奈何桥段：已挂载（" + b.name + "）");
            return true;
        }

        /// <summary>材质分层：按灰盒渲染体名字前缀分配 emissive/wood/stone/cloth。</summary>
        public static int ApplyMaterialLayers(Transform root)
        {
            if (root == null) return 0;
            int applied = 0;
            // includeInactive is true, so the gray-box pieces hidden by the Apply methods are
            // restyled too.
            MeshRenderer[] rs = root.GetComponentsInChildren<MeshRenderer>(true);
            foreach (MeshRenderer r in rs)
            {
                string name = r.gameObject.name;
                // Objects created from art models carry SM_ or SK_ names and keep their own
                // materials.
                if (name.StartsWith("SM_") || name.StartsWith("SK_")) continue; // 模型自带材质
                Material m = null;
                // 灯笼：发光；驿站：木；城隍/城门灰盒：石；旗/杆：布；其余不动
                if (name.StartsWith("LMP_") || name.Contains("LANTERN")) m = GrayMaterials.Get(GrayMaterials.Emissive);
                else if (name.StartsWith("STN_")) m = GrayMaterials.Get(GrayMaterials.Wood);
                else if (name.StartsWith("CH_") || name.StartsWith("BLK_")) m = GrayMaterials.Get(GrayMaterials.Stone);
                else if (name.Contains("FLAG") || name.Contains("POLE")) m = GrayMaterials.Get(GrayMaterials.Cloth);
                // Renderers that match no rule keep their current material and are not counted.
                if (m == null) continue;
                r.sharedMaterial = m;
                applied++;
            }
            Debug.Log("[DeadYet] 材质分层：已应用 " + applied + " 个渲染体");
            return applied;
        }

        /// <summary>接引舟。</summary>
        public static Mesh BoatMesh()
        {
            return Load("SM_WC_Boat_01");
        }

        /// <summary>黄泉路石板实例化（groundAt 可选，缺则高度为 0）。</summary>
        public static int ApplyPath(Transform root, Material mat, System.Func<float, float, float> groundAt)
        {
            Mesh slab = Load("SM_HQ_Path_01");
            if (slab == null) return 0;
            var mats = new List<Matrix4x4>();
            // Steps y = 10, 6, …, -58 and stops before -62, which gives 18 slabs along the path
            // centre x = 0.
            for (float y = 10f; y > -62f; y -= 4f)
            {
                // groundAt receives (x, y) in gray-box units, and its result becomes the height
                // argument of ToUnity.
                float h = groundAt != null ? groundAt(0, y) : 0f;
                mats.Add(Matrix4x4.TRS(GrayCoords.ToUnity(0, y, h), Quaternion.identity, Vector3.one));
            }
            // The matrix list goes to the instancer by reference, and the slabs are never separate
            // GameObjects.
            Spawn(root, "SM_HQ_Path_Instances", slab, mat, mats, false);
            Debug.Log("[DeadYet] 黄泉路石板：实例 " + mats.Count + " 段");
            return mats.Count;
        }

        /// <summary>彼岸花实例（路两侧；groundAt 可选）。</summary>
        public static int ApplyFlowers(Transform root, Material mat, System.Func<float, float, float> groundAt)
        {
            Mesh flower = Load("SM_HQ_Flower_01");
            if (flower == null) return 0;
            var mats = new List<Matrix4x4>();
            // A fixed starting seed makes the flower layout identical on every run.
            uint seed = 20260926;
            // y = 10, 7.5, …, -60 gives 29 rows, and with one flower per side that is 58
            // instances.
            for (float y = 10f; y > -62f; y -= 2.5f)
            {
                for (int side = -1; side <= 1; side += 2)
                {
                    seed = Mulberry(seed);
                    // The offset from the centre line lies between 5 and about 7.4, so seed % 1000
                    // = 500 gives 5 + 0.5 × 2.4 = 6.2, and side -1 puts it on the left.
                    float dx = side * (5f + ((seed % 1000) / 1000f) * 2.4f);
                    seed = Mulberry(seed);
                    // Uniform scale between 0.85 and about 1.25, so seed % 100 = 25 gives 0.95.
                    float s = 0.85f + (seed % 100) / 100f * 0.4f;
                    float h = groundAt != null ? groundAt(dx, y) : 0f;
                    Vector3 pos = GrayCoords.ToUnity(dx, y, h);
                    // The same seed value also sets the yaw, as the seed taken modulo 360 degrees.
                    mats.Add(Matrix4x4.TRS(pos, Quaternion.Euler(0, seed % 360f, 0), new Vector3(s, s, s)));
                }
            }
            Spawn(root, "SM_HQ_Flower_Instances", flower, mat, mats, true);
            Debug.Log("[DeadYet] 彼岸花：实例 " + mats.Count + " 株");
            return mats.Count;
        }

        /// <summary>任意模型 Instancer 挂载（复用 GrayArtInstancer）。</summary>
        private static void Spawn(Transform parent, string name, Mesh m, Material mat,
            List<Matrix4x4> matrices, bool tiny)
        {
            var go = new GameObject(name);
            // A null parent leaves the instancer object at the scene root.
            if (parent != null) go.transform.SetParent(parent, false);
            var inst = go.AddComponent<GrayArtInstancer>();
            inst.Setup(m, mat != null ? mat : GrayboxSceneBuilder.GetLitTemplate(), matrices, tiny);
        }

        /// <summary>
        /// Deterministic integer mixer: adds a constant to the state, then scrambles it with
        /// xor-shifts and multiplies. ApplyFlowers feeds each result back in as the next state, so
        /// the sequence depends only on the starting seed.
        /// </summary>
        private static uint Mulberry(uint a)
        {
            a += 0x6D2B79F5; uint t = a;
            t = (t ^ (t >> 15)) * (t | 1u);
            t ^= t + (t ^ (t >> 7)) * (t | 61u);
            return t ^ (t >> 14);
        }

        /// <summary>
        /// Depth-first search that checks each child and then that child's whole subtree before
        /// moving to the next sibling, and returns the first name match. root itself is never
        /// compared, and callers must pass a non-null root.
        /// </summary>
        private static Transform FindChild(Transform root, string name)
        {
            for (int i = 0; i < root.childCount; i++)
            {
                Transform c = root.GetChild(i);
                if (c.name == name) return c;
                Transform d = FindChild(c, name);
                if (d != null) return d;
            }
            return null;
        }
    }

    /// <summary>实例化绘制挂件：每帧按 511 一批调用 DrawMeshInstanced。</summary>
    public class GrayArtInstancer : MonoBehaviour
    {
        private Mesh _mesh;
        private Material _mat;
        private List<Matrix4x4> _mats = new List<Matrix4x4>();
        /// <summary>
        /// Stays below the 1023-matrix limit that Graphics.DrawMeshInstanced accepts per call.
        /// </summary>
        private const int Batch = 511;
        /// <summary>
        /// Shared across every instancer and counts the batches they all issue in the current
        /// frame.
        /// </summary>
        public static int BatchesThisFrame; // 诊断计数
        /// <summary>
        /// Frame number of the last reset, so only the first instancer updated in a frame zeroes
        /// the counter.
        /// </summary>
        private static int _frameMark = -1;

        public void Setup(Mesh mesh, Material mat, List<Matrix4x4> mats, bool enableOnMat)
        {
            _mesh = mesh;
            _mat = mat;
            _mats = mats;
            // Turns instancing on for the material object itself, so every renderer sharing that
            // material sees the change.
            if (_mat != null) _mat.enableInstancing = true;
        }

        private void OnDisable() { }

        /// <summary>
        /// DrawMeshInstanced draws for one frame only, so the full set must be submitted again on
        /// every Update.
        /// </summary>
        private void Update()
        {
            if (_frameMark != Time.frameCount)
            {
                _frameMark = Time.frameCount;
                BatchesThisFrame = 0;
            }
            // The counter reset above runs before this early return, so an empty instancer can
            // still start a new frame's count.
            if (_mesh == null || _mat == null || _mats.Count == 0) return;
            int total = _mats.Count;
            int off = 0;
            // The buffer is allocated each frame at min(511, total) and reused for every batch, so
            // 1200 matrices go out as 511, 511 and 178.
            Matrix4x4[] buf = new Matrix4x4[Mathf.Min(Batch, total)];
            while (off < total)
            {
                int n = Mathf.Min(Batch, total - off);
                // Copies the current slice into the buffer, and the count n keeps stale entries
                // left from a larger earlier batch from being drawn.
                for (int i = 0; i < n; i++) buf[i] = _mats[off + i];
                Graphics.DrawMeshInstanced(_mesh, 0, _mat, buf, n);
                BatchesThisFrame++;
                off += n;
            }
        }
    }
}
