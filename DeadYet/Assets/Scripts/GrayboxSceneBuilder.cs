/*
 * Turns a parsed graybox description into a Unity scene hierarchy under a single GRAYBOX_ROOT
 * object and returns handles to what it made. Build first creates one material per data entry. It
 * then emits ground strips, blocks and planes, bridge rails, landmarks, scattered trees and
 * flowers, lights and fog, and finally hands the root to the art layer. Most placed objects are
 * grouped under CHUNK_n nodes keyed by their document Y. The BuildResult collects materials,
 * colliders by id, gate doors and debug boxes for callers, while GrayMaterials separately caches
 * fixed-look materials made from the same lit template and chosen by keyword.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace DeadYet
{
    // 灰盒数据 → Unity 场景体。
    // 几何由此组件程序化生成（先保证可玩）。
    public class GrayboxSceneBuilder
    {
        private readonly GrayboxData data;
        /// <summary>
        /// Only read by the art-layer height callbacks inside Build; assign it before calling
        /// Build, otherwise those callbacks report height 0 everywhere.
        /// </summary>
        public GrayWorld world;                       // 用于取地表高程

        public GrayboxSceneBuilder(GrayboxData data) { this.data = data; }

        /// Y 轴分块：把物体按 docY 分到块节点
        public const float ChunkSize = 40f;
        /// <summary>
        /// Replaced on each Build call; ChunkParent and GetMat read it, so neither may run before
        /// Build has assigned it.
        /// </summary>
        public BuildResult result;

        private Transform ChunkParent(float docY)
        {
            // Floor rather than truncation keeps negative coordinates in their own chunk: docY 95
            // gives 95/40 = 2.375 → CHUNK_2, while docY -5 gives -0.125 → CHUNK_-1 instead of
            // sharing CHUNK_0.
            int idx = Mathf.FloorToInt(docY / ChunkSize);
            // Chunk nodes are created lazily and reused, so each index maps to exactly one child
            // of the root.
            if (result.chunkMap.TryGetValue(idx, out Transform t)) return t;
            GameObject go = new GameObject("CHUNK_" + idx);
            go.transform.SetParent(result.root, false);
            result.chunkMap[idx] = go.transform;
            return go.transform;
        }

        public BuildResult Build()
        {
            result = new BuildResult();
            GameObject root = new GameObject("GRAYBOX_ROOT");
            result.root = root.transform;

            // Must come before any MakeCube or GetMat call, because those look materials up in
            // result.materials and fall back to the "base" entry this step guarantees.
            BuildMaterials();

            // ---------- 地面带 ----------
            foreach (var seg in data.ground)
            {
                // 按 docY 降序排列：最高的 pt[0] 是上边界，最低的 pt[N] 是下边界
                var sortedPoly = new List<GrayboxData.PolyPt>(seg.poly);
                // Sorting by descending y lets each consecutive pair form one strip of the ground,
                // so the point order in the data does not matter.
                sortedPoly.Sort((a, b) => b.y.CompareTo(a.y));

                for (int i = 0; i < sortedPoly.Count - 1; i++)
                {
                    var p0 = sortedPoly[i];
                    var p1 = sortedPoly[i + 1];
                    float alongDocY = Mathf.Abs(p0.y - p1.y);      // 沿地面的 docY 跨度
                    // Pairs with (almost) equal y would give zero length and divide by zero in the
                    // slope, so they are skipped.
                    if (alongDocY < 0.001f) continue;
                    float alongZ = p1.z - p0.z;
                    float midDocY = (p0.y + p1.y) / 2f;
                    float midZ = (p0.z + p1.z) / 2f;
                    // Worked example: p0 (y 10, z 0) and p1 (y 6, z 2) give alongDocY 4, alongZ 2,
                    // slope 2/(6-10) = -0.5, a strip length of sqrt(16+4) ≈ 4.47 and an X rotation
                    // of about +26.6 degrees.
                    float slope = alongZ / (p1.y - p0.y);
                    float thickness = seg.id == "GD_BASE" ? 2.4f : 1.6f;
                    float midX = (seg.xMin + seg.xMax) / 2f;

                    GameObject go = MakeCube(seg.material);
                    // Every strip of a segment shares the chunk of the segment's overall y
                    // midpoint, not the strip's own midDocY.
                    go.transform.SetParent(ChunkParent((seg.yMin + seg.yMax) / 2f), false);
                    // 表面几何（厚度作用在 docZ，不沿斜坡）
                    go.transform.localScale = new Vector3(seg.xMax - seg.xMin, thickness, Mathf.Sqrt(alongDocY * alongDocY + alongZ * alongZ));
                    // Shifting the centre down by half the thickness puts the slab below the
                    // polyline instead of centring it on it.
                    go.transform.localPosition = GrayCoords.ToUnity(midX, midDocY, midZ - thickness / 2f);
                    go.transform.localRotation = Quaternion.Euler(-Mathf.Atan(slope) * Mathf.Rad2Deg, 0, 0);
                    // The first strip keeps the bare segment id; later strips get _1, _2 and so
                    // on.
                    go.name = seg.id + (i > 0 ? "_" + i : string.Empty);
                }
            }

            // ---------- 方块 / 平面 ----------
            foreach (var b in data.blocks)
            {
                if (b.type == "plane")
                {
                    // Planes skip chunking and sit directly under the root, and their mesh
                    // collider is removed so they never block movement.
                    GameObject pl = GameObject.CreatePrimitive(PrimitiveType.Plane);
                    UnityEngine.Object.Destroy(pl.GetComponent<MeshCollider>());
                    SetMat(pl, b.material);
                    pl.transform.SetParent(result.root, false);
                    pl.transform.localPosition = GrayCoords.ToUnity(b.pos);
                    // Unity's built-in plane is 10 by 10 units, so a size of 40 by 20 becomes a
                    // scale of 4 by 2; size.y goes straight to local Z here without GrayCoords.
                    pl.transform.localScale = new Vector3(b.size.x / 10, 1, b.size.y / 10);
                    pl.name = b.id;
                    if (!b.visible) pl.GetComponent<MeshRenderer>().enabled = false;
                    continue;
                }
                GameObject cube = MakeCube(b.material);
                cube.transform.SetParent(ChunkParent(b.pos.y), false);
                cube.transform.localPosition = GrayCoords.ToUnity(b.pos);
                Vector3 scale = GrayCoords.ToUnitySize(b.size.ToVector3());
                cube.transform.localScale = scale;
                cube.name = b.id;
                BoxCollider col = cube.GetComponent<BoxCollider>();
                // Object.Destroy is deferred to the end of the frame, so the component still
                // exists for the rest of this loop.
                if (!b.collider) UnityEngine.Object.Destroy(col);
                else
                {
                    // Disabled colliders are still registered, which lets
                    // BuildResult.SetColliderEnabled switch them on later by id; a repeated id
                    // overwrites the earlier entry.
                    result.collidersById[b.id] = col;

                    if (!b.enabled)
                        col.enabled = false;   // enabled=false 只关碰撞，不关渲染
                }
                if (!b.visible) cube.GetComponent<MeshRenderer>().enabled = false;
                // The debug box takes the world position after parenting, so it includes the chunk
                // and root transforms, and uses the converted scale as its size.
                if (b.barrier)
                    // 调试盒：在盒体中心画（数据的 pos 即中心）
                    result.debugBoxes.Add(new DebugBox { center = cube.transform.position, size = scale, id = b.id });
                // 城门门扇记录下来供动画使用
                if (b.animated == "gateDoor") result.gateDoors.Add(new GateDoor { go = cube, baseY = cube.transform.position.y });
            }

            // ---------- 木桥栏杆 ----------
            if (data.bridgeRails != null)
            {
                var rd = data.bridgeRails;
                Transform rails = new GameObject("BRIDGE_RAILS").transform;
                // The whole rail group lives in the chunk of the rail span's midpoint, even if the
                // span crosses chunk boundaries.
                rails.SetParent(ChunkParent((rd.yStart + rd.yEnd) / 2), false);
                float yLen = rd.yEnd - rd.yStart;
                for (int n = 0; n < rd.count; n++)
                {
                    // Posts are spaced evenly from yStart to yEnd inclusive: count 5 over 0..20
                    // puts them at 0, 5, 10, 15, 20; a single post sits at yStart, and a count of
                    // 0 or less creates nothing.
                    float yt = rd.count > 1 ? (float)n / (rd.count - 1) : 0;
                    float y = rd.yStart + yLen * yt;
                    // Each post pair and its beam follow the deck height at that y, taken from the
                    // GD_BRIDGE ground segment.
                    float deckZ = BridgeDeckZ(y);
                    for (int side = 0; side < 2; side++)
                    {
                        float x = side == 0 ? -rd.xOffset : rd.xOffset;
                        string id = "RAIL_" + n + (side == 0 ? "_L" : "_R");
                        GameObject post = MakeCube(rd.material);
                        post.transform.SetParent(rails, false);
                        // The centre is raised by half the post height so the post's base sits 0.1
                        // above the deck.
                        post.transform.localPosition = GrayCoords.ToUnity(x, y, deckZ + 0.1f + rd.postSize.z / 2f);
                        post.transform.localScale = GrayCoords.ToUnitySize(rd.postSize);
                        post.name = id;
                        if (rd.collider)
                        {
                            BoxCollider rc = post.GetComponent<BoxCollider>();
                            result.collidersById[id] = rc;
                        }
                        else UnityEngine.Object.Destroy(post.GetComponent<BoxCollider>());
                    }
                    // 横梁
                    GameObject beam = MakeCube(rd.material);
                    beam.transform.SetParent(rails, false);
                    beam.transform.localPosition = GrayCoords.ToUnity(0, y, deckZ + 1.35f);
                    // Each beam covers one post gap shortened to 90 percent: 20 units over 5 posts
                    // gives 5 × 0.9 = 4.5, and with one post it spans the whole length; it is
                    // centred on its own post pair's y and never keeps a collider.
                    float beamLen = rd.count > 1 ? yLen / (rd.count - 1) : yLen;
                    beam.transform.localScale = new Vector3(rd.xOffset * 2, 0.25f, beamLen * 0.9f);
                    UnityEngine.Object.Destroy(beam.GetComponent<BoxCollider>());
                    beam.name = "RAIL_BEAM_" + n;
                }
            }

            // ---------- 地标 ----------
            Transform lmRoot = new GameObject("LANDMARKS").transform;
            lmRoot.SetParent(result.root, false);
            foreach (var lm in data.landmarks)
            {
                GameObject go = MakeCube(lm.material);
                // Landmarks are visual only: their colliders are removed and they sit under one
                // LANDMARKS node outside the chunk grouping.
                UnityEngine.Object.Destroy(go.GetComponent<BoxCollider>());
                go.transform.SetParent(lmRoot, false);
                go.transform.localPosition = GrayCoords.ToUnity(lm.pos);
                go.transform.localScale = GrayCoords.ToUnitySize(lm.size.ToVector3());
                go.name = lm.id;
            }

            // ---------- 散布（小树 / 丛花） ----------
            foreach (var sc in data.scenery)
            {
                var pts = Scatter(sc);
                // An empty scatter, for example when every sample fell in excluded areas, produces
                // no group object at all.
                if (pts.Count == 0) continue;
                // One mesh is generated per scenery entry and shared by all its instances through
                // sharedMesh; per-instance scaling gives the size variation.
                Mesh shape = sc.kind == "tree"
                    ? ProcMeshes.TaperedCylinder(0.16f, 0.34f, 6)
                    : ProcMeshes.Cone(0.22f, 5);
                Transform group = new GameObject(sc.id).transform;
                group.SetParent(ChunkParent((sc.yMin + sc.yMax) / 2), false);
                for (int i = 0; i < pts.Count; i++)
                {
                    var p = pts[i];
                    GameObject go = new GameObject(sc.kind + "_" + i);
                    go.transform.SetParent(group, false);
                    go.AddComponent<MeshFilter>().sharedMesh = shape;
                    // Any kind other than "tree" uses the "flower" material, which falls back to
                    // "base" if the data defines none.
                    go.AddComponent<MeshRenderer>().sharedMaterial = GetMat(sc.kind == "tree" ? "tree" : "flower");
                    // The position is raised by half the instance height above the ground z found
                    // during scattering.
                    go.transform.localPosition = GrayCoords.ToUnity(p.x, p.y, p.z + p.h / 2f);
                    // 逐棵按己之高度缩放，参差不齐才像树
                    if (sc.kind == "tree")
                        go.transform.localScale = new Vector3(p.h * 0.5f, p.h, p.h * 0.5f);
                    else
                        go.transform.localScale = new Vector3(1, p.h, 1);
                    // rot is a yaw around the vertical axis; tilt is applied only to trees, as a
                    // small lean around Z.
                    go.transform.localRotation = Quaternion.Euler(0, p.rot * Mathf.Rad2Deg,
                        sc.kind == "tree" ? p.tilt * Mathf.Rad2Deg : 0);
                }
            }

            // ---------- 光照 ----------
            foreach (var l in data.lights)
            {
                if (l.type == "ambient")
                {
                    RenderSettings.ambientMode = AmbientMode.Flat;
                    // Negative intensities are clamped to 0, giving black ambient; ambient entries
                    // create no object.
                    RenderSettings.ambientLight = l.color * Mathf.Max(0f, l.intensity);
                }
                else if (l.type == "directional")
                {
                    GameObject go = new GameObject(l.id);
                    Light light = go.AddComponent<Light>();
                    light.type = LightType.Directional;
                    light.color = l.color;
                    light.intensity = l.intensity;
                    light.shadows = LightShadows.None;
                    // Only the x/y difference between target and position is used; without a
                    // target the light keeps the identity rotation.
                    if (l.target.HasValue)
                    {
                        Vector3 dir = GrayCoords.ToUnityDir(new Vector2(l.target.Value.x - l.position.x, l.target.Value.y - l.position.y));
                        go.transform.rotation = Quaternion.LookRotation(dir);
                    }
                    // Parented after rotating with worldPositionStays false, so the rotation set
                    // above becomes its local rotation under the root.
                    go.transform.SetParent(result.root, false);
                }
                else if (l.type == "point")
                {
                    GameObject go = new GameObject(l.id);
                    // Point lights are chunked by their document y like other placed objects.
                    go.transform.SetParent(ChunkParent(l.position.y), false);
                    go.transform.localPosition = GrayCoords.ToUnity(l.position);
                    Light pl = go.AddComponent<Light>();
                    pl.type = LightType.Point;
                    pl.color = l.color;
                    pl.intensity = l.intensity;
                    // distance becomes the light range; shadows are disabled for every light this
                    // builder creates.
                    pl.range = l.distance;
                    pl.shadows = LightShadows.None;
                }
            }

            // ---------- 雾（指数） ----------
            RenderSettings.fog = true;
            // Fog is always switched on here, with density and colour taken from the data's world
            // settings.
            RenderSettings.fogMode = FogMode.Exponential;
            RenderSettings.fogDensity = data.world.fogDensity;
            RenderSettings.fogColor = data.world.fogColor;

            // ---------- 艺术层 ----------
            // 资产落场
            try
            {
                // Every art step shares one template material; the height callbacks read world
                // when they are invoked, not when they are created.
                Material tpl = GetLitTemplate();
                GrayArt.ApplyGate(result.root, tpl);
                GrayArt.ApplyPath(result.root, tpl,
                    (x, y) => world != null ? world.GroundHeight(x, y) : 0f);
                GrayArt.ApplyFlowers(result.root, tpl,
                    (x, y) => world != null ? world.GroundHeight(x, y) : 0f);
                GrayArt.ApplyStation(result.root, tpl);
                GrayArt.ApplyBridge(result.root, tpl);
                GrayArt.ApplyMaterialLayers(result.root);
                GrayArt.ApplyChenghuang(result.root);
            }
            catch (Exception e)
            {
                // An exception stops the remaining art steps but is only logged as a warning, and
                // the graybox result is still returned.
                Debug.LogWarning("[DeadYet] 资产替换跳过：" + e.Message);
            }
            return result;
        }

        /// 桥面高程：取 GD_BRIDGE 段在某一 docY 的 z
        public float BridgeDeckZ(float y)
        {
            // The ground list is searched on every call, once per rail row in Build; without a
            // GD_BRIDGE segment the deck height is a fixed 2.
            var seg = data.ground.Find(g => g.id == "GD_BRIDGE");
            if (seg == null) return 2f;
            return GrayMath.InterpPoly(seg.poly, y);
        }

        /// 散布点（树 / 丛花）——在排除区外取点；树根生在地表上
        private List<ScatterPt> Scatter(GrayboxData.SceneryDef sc)
        {
            // A seed of 0 or below is replaced by 1, so a given seed always reproduces the same
            // layout.
            var rng = GrayMath.Mulberry32(sc.seed <= 0 ? 1 : sc.seed);
            var list = new List<ScatterPt>();
            int guard = 0;
            // The guard caps attempts at 40 per wanted point: count 10 allows at most 400 samples,
            // after which fewer points than requested are returned.
            while (list.Count < sc.count && guard < sc.count * 40)
            {
                guard++;
                float x = GrayMath.Lerp(sc.xMin, sc.xMax, rng());
                float y = GrayMath.Lerp(sc.yMin, sc.yMax, rng());
                // Rejected samples have already consumed two random draws, so exclusion zones
                // shift every later point of the sequence.
                if (GrayMath.IsExcluded(sc.exclude, x, y)) continue;
                var seg = GrayMath.PickGround(data, x, y);
                // Points with no ground segment under them are dropped.
                if (seg == null) continue;
                float z = GrayMath.InterpPoly(seg.poly, y);
                float h = GrayMath.Lerp(sc.heightMin, sc.heightMax, rng());
                float rot = rng() * Mathf.PI * 2f;
                // For draws in [0,1), tilt falls within ±0.06 radians, about ±3.4 degrees.
                float tilt = (rng() - 0.5f) * 0.12f;
                list.Add(new ScatterPt { x = x, y = y, z = z, h = h, rot = rot, tilt = tilt });
            }
            return list;
        }

        /// GB_Lit 模板；缺失时用当前管线的 Lit shader 新建。
        /// 这是所有 LitMesh 走的单一材质渠道。
        public static Material GetLitTemplate()
        {
            // When the GB_Lit asset is absent, each call creates a new template material rather
            // than reusing one.
            var loaded = Resources.Load<Material>("DeadYet/GB_Lit");
            if (loaded != null) return loaded;
            var sh = ResolveLitShader();
            return sh != null ? new Material(sh) { name = "GB_Template" } : null;
        }

        /// 解析当前渲染管线的默认 Lit shader（URP/HDRP 下各不相同）
        public static Shader ResolveLitShader()
        {
            // Lookup order: URP Lit by name, then the active pipeline's default shader, then the
            // listed fallbacks, and last Unity's error shader.
            Shader sh = Shader.Find("Universal Render Pipeline/Lit");
            if (sh != null) return sh;
            var pipe = GraphicsSettings.currentRenderPipeline;
            if (pipe != null && pipe.defaultShader != null) return pipe.defaultShader;
            string[] candidates = { "Universal Render Pipeline/Simple Lit", "Standard",
                                    "Legacy Shaders/Diffuse", "Sprites/Default" };
            foreach (string name in candidates)
            {
                sh = Shader.Find(name);
                if (sh != null) return sh;
            }
            return Shader.Find("Hidden/InternalErrorShader");
        }

        private void BuildMaterials()
        {
            Shader litShader = ResolveLitShader();
            Material template = GetLitTemplate();

            // Each material data entry becomes its own instance named GB_ plus its key, copied
            // from the template when one exists so it inherits that shader and its settings.
            foreach (var kv in data.materials)
            {
                var md = kv.Value;
                Material mat;
                if (template != null)
                {
                    mat = new Material(template);
                    mat.name = "GB_" + kv.Key;
                }
                else
                {
                    mat = new Material(litShader);
                    mat.name = "GB_" + kv.Key;
                }
                Color c = md.color;
                // Opacity only matters for transparent entries and is clamped: opacity 1.4 becomes
                // 1, and opaque entries always get alpha 1.
                c.a = md.transparent ? Mathf.Clamp01(md.opacity) : 1f;

                if (mat.HasProperty("_BaseColor")) mat.SetColor("_BaseColor", c);
                else mat.color = c;

                // Roughness is inverted into smoothness, e.g. roughness 0.7 → 0.3, and written to
                // whichever of the Standard and URP property names exist.
                float smooth = 1f - md.roughness;
                if (mat.HasProperty("_Metallic")) mat.SetFloat("_Metallic", md.metalness);
                if (mat.HasProperty("_Glossiness")) mat.SetFloat("_Glossiness", smooth);      // Standard
                if (mat.HasProperty("_Smoothness")) mat.SetFloat("_Smoothness", smooth);      // URP
                // When the shader exposes _SmoothnessSource, the smoothness is also placed in the
                // specular colour's alpha.
                if (mat.HasProperty("_SmoothnessSource"))
                {
                    mat.SetFloat("_SmoothnessSource", 0f);
                    mat.SetColor("_SpecColor", new Color(0.2f, 0.2f, 0.2f, smooth));
                }

                // Emission is turned on only when some emissive channel exceeds 0.001;
                // emissiveIntensity scales the colour.
                if (md.emissive.maxColorComponent > 0.001f)
                {
                    mat.EnableKeyword("_EMISSION");
                    Color e = md.emissive * md.emissiveIntensity;
                    if (mat.HasProperty("_EmissionColor")) mat.SetColor("_EmissionColor", e);
                }
                if (md.transparent) SetupTransparent(mat);
                result.materials[kv.Key] = mat;
            }

            // Guarantees a "base" entry so GetMat's fallback lookup succeeds even when the data
            // defines no materials.
            if (!result.materials.ContainsKey("base"))
            {
                Material def = new Material(litShader); def.name = "GB_base";
                def.SetColor(def.HasProperty("_BaseColor") ? "_BaseColor" : "_Color", GrayboxData.ParseColor("#14161A"));
                result.materials["base"] = def;
            }
        }

        /// 透明材质切换。
        private static void SetupTransparent(Material mat)
        {
            // The surface and blend writes are guarded because the shader may lack them; the blend
            // factors, depth write and transparent queue are set unconditionally.
            if (mat.HasProperty("_Surface")) mat.SetFloat("_Surface", 1);   // URP Transparent
            if (mat.HasProperty("_Blend")) mat.SetFloat("_Blend", 0);       // Alpha
            mat.SetOverrideTag("RenderType", "Transparent");
            mat.SetInt("_SrcBlend", (int)BlendMode.SrcAlpha);
            mat.SetInt("_DstBlend", (int)BlendMode.OneMinusSrcAlpha);
            mat.SetInt("_ZWrite", 0);
            mat.renderQueue = (int)RenderQueue.Transparent;
        }

        private Material GetMat(string key)
        {
            if (result.materials.TryGetValue(key, out var m)) return m;
            // Unknown keys fall back to the "base" material that BuildMaterials always adds.
            return result.materials["base"];
        }

        /// <summary>
        /// The primitive cube keeps its default BoxCollider; each caller decides whether to remove
        /// it.
        /// </summary>
        private GameObject MakeCube(string material)
        {
            GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
            SetMat(go, material);
            return go;
        }

        private void SetMat(GameObject go, string material)
        {
            Renderer r = go.GetComponent<MeshRenderer>();
            r.sharedMaterial = GetMat(material);
        }

        // BuildResult 辅助结构
        public class GateDoor { public GameObject go; public float baseY; }
        /// <summary>
        /// center and size are in world space, captured at build time.
        /// </summary>
        public class DebugBox { public Vector3 center, size; public string id; }
        public class BuildResult
        {
            public Transform root;
            public Dictionary<string, Material> materials = new Dictionary<string, Material>();
            public Dictionary<string, BoxCollider> collidersById = new Dictionary<string, BoxCollider>();
            public List<GateDoor> gateDoors = new List<GateDoor>();
            public List<DebugBox> debugBoxes = new List<DebugBox>();
            /// Y 轴分块容器：物体按 docY/ChunkSize 分组到各块节点下
            public Dictionary<int, Transform> chunkMap = new Dictionary<int, Transform>();

            /// <summary>
            /// Unknown ids and colliders that have since been destroyed are ignored.
            /// </summary>
            public void SetColliderEnabled(string id, bool enabled)
            {
                if (collidersById.TryGetValue(id, out var col) && col != null) col.enabled = enabled;
            }
        }

        /// <summary>
        /// A ground-anchored scatter sample: position, instance height, and yaw and tilt in
        /// radians.
        /// </summary>
        private struct ScatterPt { public float x, y, z, h, rot, tilt; }
    }

    public static class MaterialExt
    {
        public static bool HasPropertySafe(this Material mat, string prop)
        {
            return mat.HasProperty(prop);
        }
    }

    /// DocV3（灰盒引用）到 Unity Vector3 的转换
    public static class DocV3Ext
    {
        /// <summary>
        /// Copies the components one to one, with no axis conversion.
        /// </summary>
        public static Vector3 ToVector3(this DocV3 p) { return new Vector3(p.x, p.y, p.z); }
    }

    /// 灰盒材质的种子集，全部基于 GB_Lit 模板。
    /// 贴图 TEX_GM_Plaque / TEX_HQ_Banner / TEX_NH_Sign 为叙事专用。
    public static class GrayMaterials
    {
        // 材质种子名
        public const string Stone = "stone";
        public const string Wood = "wood";
        public const string Metal = "metal";
        public const string Cloth = "cloth";
        public const string Emissive = "emissive";
        public const string Plaque = "plaque";
        public const string Banner = "banner";
        public const string Sign = "sign";

        /// <summary>
        /// One material per kind, created on first request and reused by every later Get for that
        /// kind.
        /// </summary>
        private static readonly Dictionary<string, Material> Cache = new Dictionary<string, Material>();

        public static Material Get(string kind)
        {
            // A cached entry that is null, because no template was available or the material was
            // destroyed, is rebuilt on the next call.
            if (Cache.TryGetValue(kind, out var cached) && cached != null) return cached;
            var t = GrayboxSceneBuilder.GetLitTemplate();
            Material mat = t != null ? new Material(t) { name = "MAT_" + kind } : null;
            // Kinds outside the listed constants get no adjustments and stay a plain template
            // copy.
            if (mat != null) Apply(mat, kind);
            Cache[kind] = mat;
            return mat;
        }

        private static void Apply(Material m, string kind)
        {
            string colorProp = m.HasProperty("_BaseColor") ? "_BaseColor" : "_Color";
            switch (kind)
            {
                case Stone:
                    m.SetColor(colorProp, new Color(0.30f, 0.30f, 0.32f));
                    SetSmooth(m, 0.55f); SetMetal(m, 0.05f);
                    break;
                case Wood:
                    m.SetColor(colorProp, new Color(0.26f, 0.19f, 0.13f));
                    SetSmooth(m, 0.45f); SetMetal(m, 0f);
                    break;
                case Metal:
                    m.SetColor(colorProp, new Color(0.34f, 0.30f, 0.20f));
                    SetSmooth(m, 0.30f); SetMetal(m, 0.75f);
                    break;
                case Cloth:
                    m.SetColor(colorProp, new Color(0.38f, 0.13f, 0.14f));
                    SetSmooth(m, 0.75f); SetMetal(m, 0f);
                    break;
                case Emissive:
                    m.SetColor(colorProp, new Color(0.85f, 0.42f, 0.18f));
                    SetSmooth(m, 0.40f); SetMetal(m, 0f);
                    // Emissive is the only kind that turns on emission.
                    if (m.HasProperty("_EmissionColor")) m.SetColor("_EmissionColor", new Color(0.9f, 0.35f, 0.12f));
                    m.EnableKeyword("_EMISSION");
                    break;
                case Plaque:
                    m.SetColor(colorProp, Color.white);
                    // The textured kinds use a white tint so the texture shows its own colours; a
                    // missing texture is passed on as null.
                    m.SetTexture("_BaseMap", LoadTex("TEX_GM_Plaque"));
                    SetSmooth(m, 0.5f); SetMetal(m, 0.25f);
                    break;
                case Banner:
                    m.SetColor(colorProp, Color.white);
                    m.SetTexture("_BaseMap", LoadTex("TEX_HQ_Banner"));
                    SetSmooth(m, 0.8f); SetMetal(m, 0f);
                    break;
                case Sign:
                    m.SetColor(colorProp, Color.white);
                    m.SetTexture("_BaseMap", LoadTex("TEX_NH_Sign"));
                    SetSmooth(m, 0.6f); SetMetal(m, 0f);
                    break;
            }
        }

        private static void SetSmooth(Material m, float v)
        {
            // Unlike BuildMaterials, only one smoothness property is written, preferring the URP
            // name.
            if (m.HasProperty("_Smoothness")) m.SetFloat("_Smoothness", v);
            else if (m.HasProperty("_Glossiness")) m.SetFloat("_Glossiness", v);
        }
        private static void SetMetal(Material m, float v)
        {
            if (m.HasProperty("_Metallic")) m.SetFloat("_Metallic", v);
        }

        /// 加载章节贴图；缺失时回退为 null。
        /// 同时记录日志，便于定位资产缺失。
        private static Texture2D LoadTex(string name)
        {
            // Looks under Resources/Art; callers receive null when the texture is missing.
            var t = Resources.Load<Texture2D>("Art/" + name);
            if (t == null)
                Debug.LogWarning("[DeadYet] 贴图缺失：Resources/Art/" + name);
            return t;
        }

        /// 由灰盒材质名 → 种子材质
        public static Material FromGraybox(string grayboxMat)
        {
            // Null or empty names map to stone.
            if (string.IsNullOrEmpty(grayboxMat)) return Get(Stone);
            string m = grayboxMat.ToLower();
            // Checks run in order and the first keyword match wins: "goldwood" becomes Metal, and
            // names matching no keyword also become Stone.
            if (m.Contains("gold")) return Get(Metal);
            if (m.Contains("wood")) return Get(Wood);
            if (m.Contains("lantern")) return Get(Emissive);
            if (m.Contains("flag") || m.Contains("cloth")) return Get(Cloth);
            if (m.Contains("wall") || m.Contains("stone") || m.Contains("bridge")) return Get(Stone);
            return Get(Stone);
        }
    }
}
