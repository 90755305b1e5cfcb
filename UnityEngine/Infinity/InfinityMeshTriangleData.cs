/*
 * Holds one mesh triangle's area, three vertex indices and a colour index, all read-only from C#.
 */
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{

    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommon.h")]
    internal readonly struct InfinityMeshTriangleData
    {

        internal readonly float m_Area;

        internal readonly int m_Indices0;
        internal readonly int m_Indices1;
        internal readonly int m_Indices2;

        internal readonly int m_ColorIndex;

        /// <summary>
        /// Maps 0, 1 and 2 to the three index fields; any other value, such as 3 or -1, throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int this[int i]
        {
            get
            {
                switch (i)
                {
                    case 0: return m_Indices0;
                    case 1: return m_Indices1;
                    case 2: return m_Indices2;

                    default: throw new System.IndexOutOfRangeException($"Index {i} out of range [0, 2]");
                }
            }
        }
    }
}
