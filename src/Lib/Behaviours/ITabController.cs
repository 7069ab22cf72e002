namespace Lib.Behaviours
{
    /// <summary>A controller shown in a tab: the tab's index in its tab view.</summary>
    public interface ITabController
    {
        int TabIndex { get; }
    }
}
