/*
 * Exposes a MusicRenderer prefab, marked with the PooledPrefab attribute, for the infinite-scroll
 * play view.
 */
using Lib.Behaviours;
using Lib.Utils;
using Pages.Play.Engraving;
using UnityEngine;

namespace Pages.Play.InfiniteScroll
{
    public class InfiniteScrollContainer : TuneBehaviour
    {
        [PooledPrefab]
        public MusicRenderer containerPrefab;
    }
}
