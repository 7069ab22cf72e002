/*
 * Lists instrument synthesizers in the admin synth tester and creates a SynthTesterItemController
 * for each row.
 */
using System;
using System.Linq;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Veldetro.Core.Synths;
using UnityEngine.UIElements;

namespace Pages.Admin
{
    public class SynthTesterListController : ListController<InstrumentSynthesizer, SynthTesterItemController>
    {
        public SynthTesterListController(IZContext context, ListView list, 
            Action<InstrumentSynthesizer> callback, params InstrumentSynthesizer[] items) : base(context, list, callback, items)
        {
        }

        protected override SynthTesterItemController CreateController(VisualElement container)
        {
            return new SynthTesterItemController(this, container);
        }

        /// <summary>
        /// Keeps only items with PublicOrder 0 or above and sorts them ascending before rebuilding
        /// the list. For example, orders 2, -1 and 0 end up shown as 0 then 2.
        /// </summary>
        public void OnDataChanged()
        {
            var c = Items.Where(i => i.PublicOrder >= 0).ToList();
            c.Sort((a, b) => a.PublicOrder.CompareTo(b.PublicOrder));
            RestoreList(c);
            RenderData();
        }
    }
}
