/*
 * Maps the List of Score held in Scores of a Song for reading and writing. The constructor passes
 * a set holding "Score" and "Lite" and leaves IsInherited unset. It is the only descriptor here
 * that sets child settings.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongObjectDescriptor_Scores_Property : ZPropertyDescriptor
    {
        public SongObjectDescriptor_Scores_Property(IZTypeMap typeMap)
            : base(typeMap, "Scores", "scores", typeof(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Score>), default, new System.Collections.Generic.HashSet<string>(){"Score", "Lite"}, default, false)
        {
            IsSettable = true;
            ChildPropertyName = "Song";
            ChildDeleteBehavior = IZ.Core.Data.Attributes.ApiDeleteBehavior.Cascade;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).Scores;

        /// <summary>
        /// A List&lt;ScoreImport&gt;, or any other value that is not a List&lt;Score&gt;, is stored
        /// as null by the as-cast, clearing Scores instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).Scores = val as System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Score>;
        }

    }
}
