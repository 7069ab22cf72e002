namespace Veldetro.Core.Engraving.Engravings.Outline;

public sealed class BeamSpan
{
    public int Level { get; set; }
    public int Start { get; set; }
    public int End { get; set; }
    public BeamSpan(int level, int start, int end) { Level = level; Start = start; End = end; }
}

public sealed class BeamHook
{
    public int Level { get; set; }
    public int Index { get; set; }
    public HookDir Dir { get; set; }
    public BeamHook(int level, int index, HookDir dir) { Level = level; Index = index; Dir = dir; }
}
