/*
 * Wraps the native audio plugin: listing devices, starting and stopping one input stream and one
 * output stream, and pushing sample buffers to the output. Each native start, stop and push call
 * returns a pointer, and HandleException turns a non-zero pointer into a JuceException. Microphone
 * data comes back through one static delegate. That delegate copies each native buffer into a
 * managed array and forwards it to whichever callback StartAudioInput last stored. Device lists
 * arrive as JSON through native callbacks. GetInputDevices and GetOutputDevices set a busy flag,
 * call the plugin and poll until the callback clears the flag, caching the parsed list in static
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using AOT;
using Audio.Wave.Juce.Microphones;
using Audio.Wave.Juce.Speakers;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Json;
using Lib;

namespace Audio.Wave.Juce
{
    public static class JuceAudioBridge
    {
        private const string PluginName = "CalrotecJuce";

        [DllImport(PluginName, EntryPoint = "Init")]
        public static extern void Init(LogCallbackDelegate cb);
        /// <summary>
        /// Use this rather than Init: storing cb in _logCallback before handing it to the plugin
        /// keeps the delegate referenced while the plugin may still log through it.
        /// </summary>
        public static void Initialize(LogCallbackDelegate cb)
        {
            Init(_logCallback = cb);
        }

        /// <summary>
        /// GetInputDevices uses this check to decide whether it can return its cached list without
        /// a new native query.
        /// </summary>
        [DllImport(PluginName, EntryPoint = "JuceHaveInputDevicesChanged")]
        private static extern bool JuceHaveInputDevicesChanged();
        
        
        /// <summary>
        /// Results come back through the callback as a JSON array, not as a return value; see
        /// OnInputDevices.
        /// </summary>
        [DllImport(PluginName, EntryPoint = "JuceGetInputDevices")]
        private static extern void JuceGetInputDevices(DevicesCallbackDelegate cb);
        
        [DllImport(PluginName, EntryPoint = "JuceGetOutputDevices")]
        private static extern void JuceGetOutputDevices(DevicesCallbackDelegate cb);
        
        /// <summary>
        /// Start, stop and push calls return zero on success or a pointer to an ANSI error message,
        /// and callers pass that pointer to HandleException.
        /// </summary>
        [DllImport(PluginName, EntryPoint = "JuceStartAudioOutput")]
        private static extern IntPtr JuceStartAudioOutput(
            [MarshalAs(UnmanagedType.LPStr)] string name);
        
        [DllImport(PluginName, EntryPoint = "JuceStopAudioOutput")]
        private static extern IntPtr JuceStopAudioOutput();
        
        [DllImport(PluginName, EntryPoint = "JuceStartAudioInput")]
        private static extern IntPtr JuceStartAudioInput(
            [MarshalAs(UnmanagedType.LPStr)] string name,
            MicCallbackDelegate micCallback);
        
        [DllImport(PluginName, EntryPoint = "JuceStopAudioInput")]
        private static extern IntPtr JuceStopAudioInput();
        
        [DllImport(PluginName, EntryPoint = "JucePushAudioToOutput")]
        private static extern IntPtr JucePushAudioToOutput(float[] buffer, int numSamples, int numChannels);

        [DllImport(PluginName, EntryPoint = "GetAudioOutputRemainingSize")]
        public static extern ulong GetAudioOutputRemainingSize();

        [DllImport(PluginName, EntryPoint = "FlushAudioOutput")]
        public static extern void FlushAudioOutput();


        private static string GetString(IntPtr ptr) => Marshal.PtrToStringAnsi(ptr);

        /// <summary>
        /// Converts the native error convention into exceptions. IntPtr.Zero means success and
        /// returns silently. Otherwise the message is read from the pointer and thrown as a
        /// JuceException, with a fallback text if it reads as null.
        /// </summary>
        private static void HandleException(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
                return;

            throw new JuceException(GetString(ptr) ?? "Unknown exception");
        }
        
        private static string EncodeString(string str) => 
            Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(str));

        private delegate void MicCallbackDelegate(
            IntPtr samples, 
            int numSamples, 
            int numChannels);
        
        public delegate void LogCallbackDelegate(string message);
        
        public delegate void DevicesCallbackDelegate(string json);

        /// <summary>
        /// Target for microphone buffers. StartAudioInput sets it and StopAudioInput clears it, so
        /// buffers that arrive while it is null are dropped.
        /// </summary>
        private static Action<float[], int>? _micCallback = null;

        // the native side keeps calling these: they must stay alive
        private static LogCallbackDelegate _logCallback;
        private static readonly MicCallbackDelegate MicCallback = HandleMicData;
        
        /// <summary>
        /// Copies numSamples * numChannels floats out of the native buffer, so 512 samples on 2
        /// channels give a 1024-element array. The managed callback therefore receives its own
        /// array rather than the native pointer.
        /// </summary>
        [MonoPInvokeCallback(typeof(MicCallbackDelegate))]
        private static void HandleMicData(IntPtr ptr, int numSamples, int numChannels)
        {
            var samples = new float[numSamples * numChannels];
            Marshal.Copy(ptr, samples, 0, samples.Length);
            
            _micCallback?.Invoke(samples, numChannels);
        }
        
        public static void StartAudioOutput(string name)
        {
            HandleException(JuceStartAudioOutput(EncodeString(name)));
        }
        
        public static void StartAudioInput(string name, Action<float[], int> micCallback) 
        {
            // Stored before the native start, so buffers delivered as soon as input begins already
            // have a target.
            _micCallback = micCallback;
            HandleException(JuceStartAudioInput(EncodeString(name), MicCallback));
        }
        
        public static void StopAudioOutput()
        {
            HandleException(JuceStopAudioOutput());
        }
        
        public static void StopAudioInput()
        {
            // Cleared before the native stop, so any buffer delivered during shutdown is dropped
            // by the null check in HandleMicData.
            _micCallback = null;
            HandleException(JuceStopAudioInput());
        }

        /// <summary>
        /// Converts 16-bit PCM to floats, then derives the per-channel sample count: 1024 values
        /// with 2 channels give numSamples = 512.
        /// </summary>
        public static void PushAudioToOutputPcm(short[] buffer, int numChannels = 2)
        {
            var floats = AudioBuffer.Pcm16ToFloat(buffer);
            var size = floats.Length;
            var numSamples = size / numChannels;
            HandleException(JucePushAudioToOutput(floats, numSamples, numChannels));
        }
        
        public static void PushAudioToOutput(float[] buffer, int numChannels = 2)
        {
            var size = buffer.Length;
            var numSamples = size / numChannels;
            HandleException(JucePushAudioToOutput(buffer, numSamples, numChannels));
        }

        /// <summary>
        /// OnInputDevices has no parameter for a context, so it reads this one; GetInputDevices
        /// sets it before each native query.
        /// </summary>
        private static IZContext _inputContext = null!;
        private static List<JuceMicrophoneData>? _inputDevices;
        /// <summary>
        /// Busy flag shared by GetInputDevices and OnInputDevices. It is set before the native
        /// query, and the callback clears it, which ends the polling wait.
        /// </summary>
        private static bool _gettingInputDevices;
        
        /// <summary>
        /// Parses the JSON device list into the cache. The finally clears the busy flag even if
        /// parsing throws, so waiting callers stop polling and get the previous cache, or an empty
        /// list if there is none.
        /// </summary>
        [MonoPInvokeCallback(typeof(DevicesCallbackDelegate))]
        private static void OnInputDevices(string json)
        {
            ZContexts.Information(_inputContext.Log, "[JUCE] got input devices");
            try
            {
                _inputDevices = ZJson.DeserializeObject<List<JuceMicrophoneData>>(_inputContext, json);
            }
            finally
            {
                _gettingInputDevices = false;
            }
        }

        /// <summary>
        /// A second caller during a running query waits for the same result instead of starting
        /// another native call. Otherwise the cache is reused when the plugin reports no device
        /// change. Only when the list must be fetched does it switch to the main thread, mark the
        /// query busy and wait for OnInputDevices to fill _inputDevices.
        /// </summary>
        public static async UniTask<List<JuceMicrophoneData>> GetInputDevices(IZContext context)
        {
            if (_gettingInputDevices)
            {
                ZContexts.Debug(context.Log, "[JUCE] waiting for devices already...");
                await UniTask.WaitUntil(() => !_gettingInputDevices);
                return _inputDevices ?? new List<JuceMicrophoneData>();
            }

            if (_inputDevices != null && !JuceHaveInputDevicesChanged())
            {
                return _inputDevices;
            }
            ZContexts.Debug(context.Log, "[JUCE] list devices...");
            await UniTask.SwitchToMainThread();
            ZContexts.Debug(context.Log, "[JUCE] list devices2...");
            
            try
            {
                _gettingInputDevices = true;
                _inputContext = context;
                ZContexts.Debug(context.Log, "[JUCE] invoke input...");
                JuceGetInputDevices(OnInputDevices);
                await UniTask.WaitUntil(() => !_gettingInputDevices);
                ZContexts.Debug(context.Log, "[JUCE] got devices");
                
                return _inputDevices ?? new List<JuceMicrophoneData>();
            }
            finally
            {
                // Clears the flag if the wait ends by exception or cancellation, so later calls do
                // not wait forever.
                _gettingInputDevices = false;
            }
            
        }
        
        private static IZContext _outputContext = null!;
        private static List<JuceSpeakerData>? _outputDevices;
        private static bool _gettingOutputDevices;
        
        [MonoPInvokeCallback(typeof(DevicesCallbackDelegate))]
        private static void OnOutputDevices(string json)
        {
            try
            {
                _outputDevices = ZJson.DeserializeObject<List<JuceSpeakerData>>(_outputContext, json);
            }
            finally
            {
                _gettingOutputDevices = false;
            }
        }
        
        /// <summary>
        /// Same busy-flag pattern as GetInputDevices, but without the change check or the
        /// main-thread switch: every call that finds no query running asks the plugin again.
        /// </summary>
        public static async UniTask<List<JuceSpeakerData>> GetOutputDevices(IZContext context)
        {
            if (_gettingOutputDevices)
            {
                await UniTask.WaitUntil(() => !_gettingOutputDevices);
                return _outputDevices ?? new List<JuceSpeakerData>();
            }

            try
            {
                _gettingOutputDevices = true;
                _outputContext = context;
                JuceGetOutputDevices(OnOutputDevices);
                await UniTask.WaitUntil(() => !_gettingOutputDevices);
                return _outputDevices ?? new List<JuceSpeakerData>();
            }
            finally
            {
                _gettingOutputDevices = false;
            }
            
        }

    }
}
