/*
 * Describes a webcam: its name, capture state, flags and resolutions, a preview texture, and Start
 * and Stop calls that each take a handle string. The default ToRegistration copies these
 * properties into a WebCamRegistration.
 */
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Observability;
using UnityEngine;
using Veldetro.Core.Users.WebCams;

namespace Audio.Video
{
    public interface IWebCamDevice : IHaveContext, IHaveLogger, IGetLogged {
        public bool IsCapturing { get; }
        public string DeviceName { get; }

        public WebCamFlags Flags { get; }
        public List<WebCamResolution> Resolutions { get; }
        public WebCamResolution CurrentResolution { get; }

        public UniTask<WebCamTexture> Start(string handle);
        public Texture2D Preview { get; }

        public void Stop(string handle);

        /// <summary>
        /// As a default interface method, it is available to implementers without their own code
        /// and is reached through the interface type. Flags is stored both as the enum and as its
        /// raw uint value.
        /// </summary>
        public WebCamRegistration ToRegistration() {
            return new WebCamRegistration() {
                Context = this.Context,
                Name = DeviceName,
                Flags = Flags,
                FlagVal = (uint)Flags,
                Resolutions = Resolutions,
                Resolution = CurrentResolution,
            };
        }
    }
}
