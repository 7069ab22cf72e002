using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Songs.Scores
{
    /// <summary>
    /// A stored piece of a score part (staff, measure, mark, note, span, change) keyed by a number under its parent.
    /// Its unique key (and score uuid) is the parent's uuid followed by that number.
    /// </summary>
    public abstract class ScoreModelId : DataObject
    {
        /// <summary>
        /// The part of the key under the parent. It is a number, so children are numbered rather
        /// than named.
        /// </summary>
        public long Id { get; set; }

        [NotMapped, JsonIgnore, OutputIgnore]
        public long ItemId => Id;

        private string _parentUuid;

        [MaxLength(255)]
        public string ParentUuid
        {
            // A stored parent uuid wins; when none is stored, it is taken from the parent through
            // GetParentUuid.
            get => _parentUuid ?? GetParentUuid();
            set => _parentUuid = value;
        }

        [NotMapped, JsonIgnore]
        public override string KeyId => ModelId.CreateChildId(ParentUuid, Id.ToString());

        /// <summary>The uuid of this piece within all scores (engravings and spans refer to pieces by it).</summary>
        public string GetScoreUuid() => KeyId;

        /// <summary>The parent's uuid, from the parent when it is loaded, else from the stored keys.</summary>
        protected abstract string GetParentUuid();

        /// <summary>Links this piece to its parent (navigation and keys).</summary>
        protected internal abstract void SetParent(object parent);

        /// <summary>A new piece under this one, keyed by <paramref name="childKey"/>.</summary>
        public new T CreateChildModelId<T, TKey>(TKey childKey) where T : ScoreModelId, new()
        {
            // The key must convert to a long, or Convert.ToInt64 throws. The child shares this
            // piece's context.
            var child = new T { Context = Context, Id = Convert.ToInt64(childKey) };
            child.SetParent(this);
            return child;
        }
    }
}
