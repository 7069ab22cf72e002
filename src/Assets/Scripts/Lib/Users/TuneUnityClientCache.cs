/*
 * Gives the client cache a disk location in a "cache" folder under Unity's persistent data path,
 * created at construction when it does not exist yet.
 */
using IZ.Core.Contexts;
using Veldetro.Client;
using System.IO;
using UnityEngine;

namespace Lib.Users
{
    public class TuneUnityClientCache : TuneClientCache
    {
        public override sealed string DiskPath { get; }

        public TuneUnityClientCache(IZContext context) : base(context)
        {
            DiskPath = Path.Combine(Application.persistentDataPath, "cache");
            if (!Directory.Exists(DiskPath))
            {
                Directory.CreateDirectory(DiskPath);
            }
        }
    }
}
