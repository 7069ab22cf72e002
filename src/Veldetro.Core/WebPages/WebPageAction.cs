using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Files;

namespace Veldetro.Core.WebPages;

/// <summary>
/// Something a reader can do from a section of a web page (e.g. download the sheet music, maybe for coins).
/// </summary>
[Table("WebPageActions")]
public class WebPageAction : ModelId
{
    [MaxLength(DataFile.MaxFileNameLength), ForeignKey(nameof(Section))]
    public string SectionId { get; set; }

    public WebPageSection Section { get; set; }

    public int Order { get; set; }

    public WebPageActionType ActionType { get; set; }

    [OutputIgnore]
    public WebPageActionFlags Flags { get; set; }

    [NotMapped]
    public uint FlagVal
    {
        get => (uint)Flags;
        set => Flags = (WebPageActionFlags)value;
    }

    [MaxLength(128)]
    public string Title { get; set; }

    [MaxLength(160)]
    public string Preview { get; set; }

    public string Url { get; set; }

    public ushort CoinCost { get; set; }
}
