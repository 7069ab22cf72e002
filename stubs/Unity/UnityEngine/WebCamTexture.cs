// Stand-in for UnityEngine.WebCamTexture: one stand-in camera that "plays" a black picture.
namespace UnityEngine
{
    public struct WebCamDevice
    {
        public string name { get; internal set; }
    }

    public class WebCamTexture : Texture
    {
        public static WebCamDevice[] devices { get; } = { new() { name = "Stand-in Camera" } };

        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS = 30)
        {
            width = requestedWidth;
            height = requestedHeight;
        }

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        /// <summary>the camera's current picture, row by row from the bottom (black: the stand-in camera sees nothing)</summary>
        public Color32[] GetPixels32() => _picture ??= new Color32[width * height];

        private Color32[] _picture;
    }
}
