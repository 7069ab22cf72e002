/*
 * Drives one row of the admin synth tester list and lets the row's synth be auditioned, reordered
 * or removed. Delete and promote both go through SetOrder. SetOrder changes PublicOrder locally,
 * sends a SynthMutation without waiting for it, and asks the owning SynthTesterListController to
 * re-filter and re-sort. Play builds a temporary synth, steps through a fixed set of notes, then
 * disposes it.
 */
using System;
using Audio.Synths;
using Cysharp.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Veldetro.Core.Synths;
using UnityEngine.UIElements;

namespace Pages.Admin
{
    public class SynthTesterItemController : ListItemController<InstrumentSynthesizer>
    {
        private readonly Label _itemId;
        private readonly Button _deleteButton;
        private readonly Button _playButton;
        private readonly Button _promoteButton;
        private readonly SynthTesterListController _controller;

        /// <summary>
        /// Notes run from 0 upward in steps of 24, with a final 127 as the top note.
        /// </summary>
        private System.Collections.Generic.List<int> TestNotes = new()
        {
            0,
            24,
            48,
            72,
            96,
            120,
            127,
        };

        public SynthTesterItemController(SynthTesterListController context, VisualElement root) : base(context.Context, root)
        {
            _controller = context;
            _itemId = Q<Label>("itemId");
            _deleteButton = Q<Button>("delete");
            _playButton = Q<Button>("play");
            _promoteButton = Q<Button>("promote");
            _deleteButton.clicked += OnPressedDelete;
            _playButton.clicked += OnPressedPlay;
            _promoteButton.clicked += OnPressedPromote;
        }

        /// <summary>
        /// The list is refreshed from the locally updated value straight away, without waiting for
        /// the server request to finish.
        /// </summary>
        private void SetOrder(short order)
        {
            Item.PublicOrder = order;
            ZContexts.BeginRequest<SynthMutation>(Context).SetSynthOrder(Item.Id, order).Execute().Forget();
            _controller.OnDataChanged();
        }

        private void OnPressedDelete()
        {
            // An order of -1 is how deletion works: the list's refresh drops every item with a
            // negative PublicOrder.
            SetOrder(-1);
        }

        private void OnPressedPromote()
        {
            // Promotion raises the order by one, for example 3 becomes 4, which moves the item
            // later in the list's ascending sort.
            SetOrder((short)(Item.PublicOrder + 1));
        }

        private void OnPressedPlay()
        {
            PlayNotes().Forget();
        }

        private async UniTask PlayNotes()
        {
            // Each press creates a fresh synth, which is disposed once all notes have played.
            var synth = await Synthesizer.CreateSynth(Tune, "test", Item, 1f);
            foreach (var note in TestNotes)
            {
                // The label shows which note is sounding, and each note is held for 250 ms, so the
                // seven notes take about 1.75 seconds in total.
                _itemId.text = Item.ItemId + (":: " + note);
                synth.PressNote(note);
                await UniTask.Delay(TimeSpan.FromMilliseconds(250));
                synth.ReleaseNote(note);
            }
            _itemId.text = Item.ItemId;
            synth.Dispose();
        }

        public override void RenderData()
        {
            base.RenderData();
            _itemId.text = Item.ItemId;
        }

        public override void Dispose()
        {
            base.Dispose();
            // Unhooks the same three handlers attached in the constructor.
            _deleteButton.clicked -= OnPressedDelete;
            _playButton.clicked -= OnPressedPlay;
            _promoteButton.clicked -= OnPressedPromote;
        }
    }
}
