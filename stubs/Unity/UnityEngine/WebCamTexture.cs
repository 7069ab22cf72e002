// Stand-in for UnityEngine.WebCamTexture: one stand-in camera that "plays" blank frames.
namespace UnityEngine
{
    public struct WebCamDevice
    {
        public string name { get; internal set; }
        public bool isFrontFacing { get; internal set; }
        public Resolution[] availableResolutions { get; internal set; }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
    }

    public class WebCamTexture : Texture
    {
        public static WebCamDevice[] devices { get; } =
        {
            new()
            {
                name = "Stand-in Camera",
                availableResolutions = new[] { new Resolution { width = 640, height = 480, refreshRate = 30 } }
            }
        };

        public WebCamTexture() : this(devices[0].name, 640, 480, 30)
        {
        }

        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS = 30)
        {
            this.deviceName = deviceName;
            width = requestedWidth;
            height = requestedHeight;
            this.requestedFPS = requestedFPS;
        }

        public string deviceName { get; set; }
        public float requestedFPS { get; set; }
        public bool isPlaying { get; private set; }
        public bool didUpdateThisFrame => isPlaying;

        public void Play() => isPlaying = true;

        public void Pause() => isPlaying = false;

        public void Stop() => isPlaying = false;

        public Color32[] GetPixels32() => new Color32[width * height];
    }
}
