namespace Veldetro.Core.Songs.Diagrams
{
    /// <summary>A diagram as written in a page's "_diagram.json": its title, key ("E major") and notes ("E5 G#5 B5").</summary>
    public class DiagramMeta
    {
        public string Title { get; set; }

        public string Key { get; set; }

        public string Notes { get; set; }
    }
}
