namespace Veldetro.Core.Songs.Scores.Spans
{
    public static class SpanFlags
    {
        /// <summary>The tuplet numbers to show (the actual number unless the music says otherwise).</summary>
        public static ShowTuplet GetShowNumber(this SpanFlag flags)
        {
            var show = ShowTuplet.None;
            if (flags.HasFlag(SpanFlag.ShowNumActual)) show |= ShowTuplet.Actual;
            if (flags.HasFlag(SpanFlag.ShowNumNormal)) show |= ShowTuplet.Normal;
            return show == ShowTuplet.None ? ShowTuplet.Actual : show;
        }

        /// <summary>The tuplet note types to show (none unless the music asks).</summary>
        public static ShowTuplet GetShowType(this SpanFlag flags)
        {
            var show = ShowTuplet.None;
            if (flags.HasFlag(SpanFlag.ShowTypeActual)) show |= ShowTuplet.Actual;
            if (flags.HasFlag(SpanFlag.ShowTypeNormal)) show |= ShowTuplet.Normal;
            return show;
        }
    }
}
