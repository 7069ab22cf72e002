using IZ.Core.Utils.Drawing;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings;

/// <summary>
/// A renderer of engraved shapes: <see cref="ScoreEngraver.Engrave{TEngraver}(TEngraver, BeatRange?)"/> walks the shape
/// tree and hands each container and shape to it.
/// </summary>
public interface IEngraver
{
    void Prepare(bool debug);

    IEngravedContainer EngraveContainer(EngravingStyle style, string uuid, ZPoint pos, ZSize size, IConstrainedBeatSpan? range,
        IEngravedContainer? existing, IEngravedContainer? parentContainer, GradedObject grade);

    IEngravedGlyph EngraveGlyph(EngraverOptions opts, GlyphName glyphName);

    IEngravedLine EngraveLine(EngraverOptions opts);

    IEngravedPath EngravePath(EngraverOptions opts, ZPath path);

    IEngravedText EngraveText(EngraverOptions opts, string text);

    void CloseContainer(IEngravedContainer container, bool isRoot);

    void FinishEngraving();
}
