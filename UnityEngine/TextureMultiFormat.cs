namespace UnityEngine
{
    /// <summary>One platform operation group's texture format settings, as the texture manager reports them.</summary>
    public struct TextureMultiFormat
    {
    }
}
