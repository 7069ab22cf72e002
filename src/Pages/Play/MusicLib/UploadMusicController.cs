/*
 * Turns a button into a MusicXML upload. A click opens the shared file browser for a single .xml
 * file, and the browser's completion event starts the upload behind a loading screen. The bytes
 * are sent as application/xml through the songs mutation API, named by machine name and path. The
 * owning MyMusicController then reloads its scores. The button is enabled only when the browser
 * can open files, and Dispose removes the completion listener.
 */
using System;
using Cysharp.Threading.Tasks;
using Crosstales.FB;
using IZ.Core.Api;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using UnityEngine.UIElements;

namespace Pages.Play.MusicLib
{
    public class UploadMusicController : TuneUiController
    {
        private readonly MyMusicController _myMusicController;

        public UploadMusicController(MyMusicController context, Button root) : base(context.Context, root)
        {
            _myMusicController = context;
            root.RegisterCallback<ClickEvent>(e => OnSelectedStartUpload());
            // The enabled state is read once at construction and not re-checked later.
            root.SetEnabled(FileBrowser.Instance.canOpenFile);
            FileBrowser.Instance.OnOpenFilesCompleted.AddListener(OnOpenedFile);
        }

        private void OnSelectedStartUpload()
        {
            var extensions = new[]{"xml"};
            FileBrowser.Instance.OpenSingleFileAsync("Open MusicXML File", "", "", extensions);
        }

        private void OnOpenedFile(bool arg0, string s, string s1)
        {
            // A false flag only logs the two strings, and no upload starts.
            if(arg0 == false)
            {
                ZContexts.Information(
                    Log, "[FILE] cancelled? {s} {s1}", s, s1);
                return;
            }

            // The file's bytes are read from the browser's current single-file data when the
            // loading task runs.
            Tune.AppFlow.LoadingScreen.RunLoadingTask("Uploading...",
                () => UploadFile(s, FileBrowser.Instance.CurrentOpenSingleFileData)).Forget();
        }

        public override void RenderData()
        {
        }

        private async UniTask UploadFile(string path, byte[] contents)
        {
            var contentType = "application/xml"; 
            // The upload name joins machine name and path with a colon, such as
            // "PC1:C:\songs\a.xml".
            IFileUpload upload = new FileUploadArg($"{Environment.MachineName}:{path}", contents, contentType);
            var result = await ZContexts.BeginRequest<SongsMutation>(Context).ScoreUpload(upload).Execute();

            // Refreshes the owner's list after the request completes.
            await _myMusicController.LoadMyScores();
        }
        
        public override void Dispose()
        {
            base.Dispose();
            // The listener is registered on the shared browser instance, so it is removed here.
            FileBrowser.Instance.OnOpenFilesCompleted.RemoveListener(OnOpenedFile);
        }
    }
    
    
}
