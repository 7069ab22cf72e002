/*
 * Checks and requests microphone and webcam authorization through Unity's Application API. Each
 * Ensure method yields to the player loop once, then prompts only when the permission is not
 * already granted. EnsureAllPermissionsAsync asks for the microphone first and the webcam
 * afterwards, so the two requests never overlap.
 */
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using UnityEngine;

namespace Lib.Users
{
    public class PermissionManager : LogicBase
    {
        public async UniTask EnsureMicPermissionAsync()
        {
            await UniTask.Yield();
            if (!HasMicPermission)
            {
                 // The awaited request does not return the user's answer; read HasMicPermission
                 // afterwards to learn it.
                 await Application.RequestUserAuthorization(UserAuthorization.Microphone).ToUniTask();
            }
        }
        
        public async UniTask EnsureWebCamPermissionAsync()
        {
            await UniTask.Yield();
            if (!HasWebCamPermission)
            {
                await Application.RequestUserAuthorization(UserAuthorization.WebCam).ToUniTask();
            }
        }

        public async UniTask EnsureAllPermissionsAsync()
        {
            // The webcam request starts only after the microphone request has completed.
            await EnsureMicPermissionAsync();
            await EnsureWebCamPermissionAsync();
        }

        public bool HasMicPermission => Application.HasUserAuthorization(UserAuthorization.Microphone);

        public bool HasWebCamPermission => Application.HasUserAuthorization(UserAuthorization.WebCam);

        public PermissionManager(IZContext context) : base(context)
        {
        }

        public UniTask Startup()
        {
            return UniTask.CompletedTask;
        }
    }
}
