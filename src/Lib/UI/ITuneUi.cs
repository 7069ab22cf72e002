namespace Lib.UI
{
    /// <summary>A piece of the user interface that shows data and can be shown or hidden.</summary>
    public interface ITuneUi
    {
        bool IsVisible { get; set; }

        void RenderData();
    }
}
