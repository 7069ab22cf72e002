// ReSharper disable InconsistentNaming

namespace Lib.UI
{
    /// <summary>
    /// Serializable data holder with public fields only and no behaviour.
    /// </summary>
    [System.Serializable]
    public class UnityImageMeta
    {
        public string etag;
        public string lastModified;
        public long fetchedUnix;
    }
}
