/*
 * Maps the List of ScoreImport held in Scores of a SongImport for reading and writing. IsInherited
 * is left unset here, and the constructor's set holds a single null entry.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongImportObjectDescriptor_Scores_Property : ZPropertyDescriptor
    {
        public SongImportObjectDescriptor_Scores_Property(IZTypeMap typeMap)
            : base(typeMap, "Scores", "scores", typeof(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.ScoreImport>), default, new System.Collections.Generic.HashSet<string>(){null}, default, false)
        {
            IsSettable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.SongImport ?? throw new System.NullReferenceException($"{o.GetType()} is not a SongImport")).Scores;

        /// <summary>
        /// A list of another element type, such as List&lt;Score&gt;, is not a
        /// List&lt;ScoreImport&gt;, so the as-cast stores null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.SongImport ?? throw new System.NullReferenceException($"{o.GetType()} is not a SongImport")).Scores = val as System.Collections.Generic.List<Veldetro.Core.Songs.Scores.ScoreImport>;
        }

    }
}
