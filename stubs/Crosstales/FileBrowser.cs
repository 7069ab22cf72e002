// Stand-in for Crosstales' FileBrowser: no dialog; "opening" a file picks the path the host gives (FileBrowser.FileToOpen, by default from VELDETRO_OPEN_FILE), or nothing.
using System;
using System.IO;
using System.Linq;
using UnityEngine.Events;

namespace Crosstales.FB
{
    public class FileBrowser
    {
        public static FileBrowser Instance { get; } = new();

        /// <summary>The file the next open picks; null picks nothing (as a cancelled dialog).</summary>
        public static string FileToOpen { get; set; } = Environment.GetEnvironmentVariable("VELDETRO_OPEN_FILE");

        public bool canOpenFile => true;

        /// <summary>Raised when an open ends: (a file was picked, its path, all picked paths).</summary>
        public UnityEvent<bool, string, string> OnOpenFilesCompleted { get; } = new();

        /// <summary>The contents of the file the last single-file open picked.</summary>
        public byte[] CurrentOpenSingleFileData { get; private set; }

        public void OpenSingleFileAsync(string title, string directory, string defaultName, params string[] extensions)
        {
            var path = FileToOpen;
            var allowed = path != null && File.Exists(path)
                && (extensions == null || extensions.Length == 0 || extensions.Any(e => path.EndsWith("." + e, StringComparison.OrdinalIgnoreCase)));

            CurrentOpenSingleFileData = allowed ? File.ReadAllBytes(path) : null;
            OnOpenFilesCompleted.Invoke(allowed, allowed ? path : string.Empty, allowed ? path : string.Empty);
        }
    }
}
