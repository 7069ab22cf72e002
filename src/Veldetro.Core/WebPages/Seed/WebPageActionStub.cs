/*
 * Seed description of one web page action that becomes a WebPageAction row. UpdateDataModel copies
 * its fields, including the inherited Order, onto the database model on insert and update alike.
 */
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data.Seeds;

namespace Veldetro.Core.WebPages.Seed;

/// <summary>
/// An action of a web page section, as written in the section's "NN-slug_actions.json".
/// </summary>
public class WebPageActionStub : DataStubId<WebPageAction>
{
    public string Title { get; set; }

    public WebPageActionType ActionType { get; set; }

    public string Url { get; set; }

    public string Preview { get; set; }

    public ushort CoinCost { get; set; }

    [JsonIgnore]
    public WebPageSectionStub Section { get; set; }

    [JsonConstructor]
    public WebPageActionStub(string itemId) : base(itemId)
    {
    }

    /// <summary>
    /// The item id is obtained from the section by title.
    /// </summary>
    public WebPageActionStub(WebPageSectionStub section, WebPageActionType type, string title, string url, string preview)
        : this(section.GetActionId(title))
    {
        Section = section;
        ActionType = type;
        Title = title;
        Url = url;
        Preview = preview;
    }

    protected override Task UpdateDataModel(IZContext context, WebPageAction dbData, bool isInsert)
    {
        dbData.Title = Title;
        dbData.ActionType = ActionType;
        dbData.Url = Url;
        dbData.Preview = Preview;
        dbData.CoinCost = CoinCost;
        dbData.Order = Order;
        // Stubs read from JSON have no Section, since it is ignored there, so their SectionId is
        // left as it stands.
        if (Section != null)
            dbData.SectionId = Section.ItemId;
        return Task.CompletedTask;
    }
}
