using IZ.Core.Contexts;
using Lib.Behaviours;
using UnityEngine.UIElements;

namespace Lib.UI
{
    /// <summary>The content of a popup that only says something.</summary>
    public class TuneUiPopupLabelController : TuneUiController
    {
        public TuneUiPopupLabelController(IZContext context, string text) : base(context, new Label(text))
        {
        }
    }
}
