/*
 * Parses JSON text into a tree of Node values by recursive descent over one string and a shared
 * index. ReadValue dispatches on the first non-space character to objects, arrays, strings, the
 * literals and numbers, moving the index past what it consumes; malformed input throws a
 * FormatException naming the index. Node accessors never hand back null nodes, falling back to
 * Node.None, empty sequences or caller defaults, so readers can chain lookups on missing data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DeadYet
{
    /// <summary>A small JSON reader for the game's data files.</summary>
    public static class MiniJson
    {
        public static Node Parse(string text)
        {
            int i = 0;
            var n = ReadValue(text, ref i);
            SkipWs(text, ref i);
            // Anything but whitespace after the first value is rejected, so two concatenated
            // documents fail.
            if (i < text.Length) throw Error(i, "trailing text");
            return n;
        }

        /// <summary>A JSON value; a missing key or item is <see cref="Node.None"/>, never null.</summary>
        public class Node
        {
            /// <summary>
            /// Also what a JSON null parses to, so a null value and an absent key look the same.
            /// </summary>
            public static readonly Node None = new Node(null);
            public readonly object value; // Dictionary<string, Node>, List<Node>, string, double, bool or null

            public Node(object value) { this.value = value; }

            public bool IsNone { get { return value == null; } }

            public Node Get(string key)
            {
                var o = value as Dictionary<string, Node>;
                return o != null && o.TryGetValue(key, out var n) ? n : None;
            }

            public IEnumerable<Node> ItemsSafe()
            {
                // Any non-array, None included, yields a fresh empty list, so loops over absent
                // sections do nothing.
                return value as List<Node> ?? new List<Node>();
            }

            /// <summary>The object's keys, in file order.</summary>
            public IEnumerable<string> Keys()
            {
                var o = value as Dictionary<string, Node>;
                return o != null ? o.Keys : (IEnumerable<string>)new string[0];
            }

            public string AsString()
            {
                if (value is string s) return s;
                // Numbers and booleans read as strings too, in invariant form, so 1.5 gives "1.5".
                if (value is double d) return d.ToString(CultureInfo.InvariantCulture);
                if (value is bool b) return b ? "true" : "false";
                return null;
            }

            public float AsFloat(float def = 0f)
            {
                if (value is double d) return (float)d;
                // Numeric strings are accepted as well; anything else, such as a bool or object,
                // gives def.
                return value is string s && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : def;
            }

            public string S(string key, string def = "") { return Get(key).AsString() ?? def; }
            public float F(string key, float def = 0f) { return Get(key).AsFloat(def); }
            /// <summary>
            /// Truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
            /// </summary>
            public int I(string key, int def = 0) { return (int)Get(key).AsFloat(def); }
            /// <summary>
            /// Only a real JSON boolean counts; the string "true" gives def.
            /// </summary>
            public bool B(string key, bool def = false) { return Get(key).value is bool b ? b : def; }
        }

        private static Exception Error(int i, string what)
        {
            return new FormatException("JSON: " + what + " at " + i);
        }

        private static void SkipWs(string t, ref int i)
        {
            while (i < t.Length && char.IsWhiteSpace(t[i])) i++;
        }

        private static Node ReadValue(string t, ref int i)
        {
            SkipWs(t, ref i);
            if (i >= t.Length) throw Error(i, "unexpected end");
            char c = t[i];
            if (c == '{')
            {
                var o = new Dictionary<string, Node>();
                i++;
                SkipWs(t, ref i);
                // The empty object is handled here so the loop can demand a key on every pass.
                if (i < t.Length && t[i] == '}') { i++; return new Node(o); }
                while (true)
                {
                    SkipWs(t, ref i);
                    if (i >= t.Length || t[i] != '"') throw Error(i, "expected a key");
                    string key = ReadString(t, ref i);
                    SkipWs(t, ref i);
                    if (i >= t.Length || t[i] != ':') throw Error(i, "expected ':'");
                    i++;
                    // A repeated key overwrites the earlier value, so the last one wins.
                    o[key] = ReadValue(t, ref i);
                    SkipWs(t, ref i);
                    if (i < t.Length && t[i] == ',') { i++; continue; }
                    if (i < t.Length && t[i] == '}') { i++; return new Node(o); }
                    throw Error(i, "expected ',' or '}'");
                }
            }
            if (c == '[')
            {
                var a = new List<Node>();
                i++;
                SkipWs(t, ref i);
                // The empty array is handled here so the loop can demand a value on every pass.
                if (i < t.Length && t[i] == ']') { i++; return new Node(a); }
                while (true)
                {
                    a.Add(ReadValue(t, ref i));
                    SkipWs(t, ref i);
                    if (i < t.Length && t[i] == ',') { i++; continue; }
                    if (i < t.Length && t[i] == ']') { i++; return new Node(a); }
                    throw Error(i, "expected ',' or ']'");
                }
            }
            if (c == '"') return new Node(ReadString(t, ref i));
            if (Word(t, ref i, "true")) return new Node(true);
            if (Word(t, ref i, "false")) return new Node(false);
            if (Word(t, ref i, "null")) return Node.None;
            int start = i;
            while (i < t.Length && "+-0123456789.eE".IndexOf(t[i]) >= 0) i++;
            if (!double.TryParse(t.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture, out var d))
                throw Error(start, "unexpected '" + c + "'");
            return new Node(d);
        }

        private static bool Word(string t, ref int i, string w)
        {
            // Compares ordinally at the current index; near the end of the text a shorter
            // remainder simply fails to match.
            if (string.CompareOrdinal(t, i, w, 0, w.Length) != 0) return false;
            i += w.Length;
            return true;
        }

        private static string ReadString(string t, ref int i)
        {
            var sb = new StringBuilder();
            i++; // opening quote
            while (i < t.Length)
            {
                char c = t[i++];
                if (c == '"') return sb.ToString();
                if (c != '\\') { sb.Append(c); continue; }
                // A backslash as the last character ends the loop and reports an unterminated
                // string.
                if (i >= t.Length) break;
                char e = t[i++];
                switch (e)
                {
                    case 'n': sb.Append('\n'); break;
                    case 't': sb.Append('\t'); break;
                    case 'r': sb.Append('\r'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u':
                        if (i + 4 > t.Length) throw Error(i, "bad \\u escape");
                        // Takes exactly four hex digits as one UTF-16 unit; non-hex digits make
                        // int.Parse throw a FormatException.
                        sb.Append((char)int.Parse(t.Substring(i, 4), NumberStyles.HexNumber));
                        i += 4;
                        break;
                    // Any other escaped character is kept as it is, which covers \", \\ and \/.
                    default: sb.Append(e); break;
                }
            }
            throw Error(i, "unterminated string");
        }
    }
}
