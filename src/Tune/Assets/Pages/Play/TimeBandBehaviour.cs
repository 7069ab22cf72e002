/*
 * Draws the timing band, coloured with the early and late timing colours, and a beat marker whose
 * transparency fades from 0.5 to 0 over one quarter note after each OnBeat call, then is hidden.
 * Update drives the fade from the remaining time that OnBeat sets, and a negative remainder marks
 * the marker as idle.
 */
using System;
using Lib.Behaviours;
using Lib.Utils;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Themes;
using UnityEngine;

namespace Pages.Play
{
	public class TimeBandBehaviour : TuneBehaviour
	{
		public const float OffsetPx = 2048;

		public LineRenderer fullBandRenderer = null!;
		public LineRenderer earlyBandRenderer = null!;
		public LineRenderer lateBandRenderer = null!;
		public LineRenderer preciseBandRenderer = null!;
		public LineRenderer beatRenderer = null!;

		public void UpdateStyles(long gradingWindowPrecision, float milliBeatScale)
		{
			// The band spans from -height to +height, for example 150 × 1 gives ±150.
			var height = gradingWindowPrecision * milliBeatScale;
			fullBandRenderer.SetPosition(0, new Vector3(0, -height, 0));
			fullBandRenderer.SetPosition(1, new Vector3(0,  height, 0));
			var gradient = fullBandRenderer.colorGradient;
			var colorKeys = gradient.colorKeys;
			// Colour keys 0 and 2 are replaced, so the gradient needs at least three colour keys.
			colorKeys[0].color = TuneColors.TimingEarly.Dark.ToUnityColor();
			colorKeys[2].color = TuneColors.TimingLate.Dark.ToUnityColor();
			gradient.colorKeys = colorKeys;
			fullBandRenderer.colorGradient = gradient;
		}

		private float _beatTimeTotal;
		private float _beatTimeRemaining;

		private float previousAlpha;
		private const float MaxAlpha = 0.5f;

		private void ChangeBeatAlpha(float alpha)
		{
			// Gradient updates are skipped unless alpha moved by more than 0.01, which avoids
			// rewriting the gradient every frame.
			var margin = 0.01f;
			if (Math.Abs(previousAlpha - alpha) > margin)
			{
				previousAlpha = alpha;

				var gradient = beatRenderer.colorGradient;
				var alphaKeys = gradient.alphaKeys;
				alphaKeys[0].alpha = alpha;
				gradient.alphaKeys = alphaKeys;
				beatRenderer.colorGradient = gradient;
			}
		}

		private void Update()
		{
			if (_beatTimeRemaining < 0)
				return;

			// Alpha falls linearly: with 0.5 s total and 0.25 s left it is 0.5 × 0.25 / 0.5 =
			// 0.25.
			ChangeBeatAlpha(MaxAlpha * _beatTimeRemaining / _beatTimeTotal);

			_beatTimeRemaining -= Time.deltaTime;
			if (_beatTimeRemaining < 0)
				beatRenderer.gameObject.SetActive(false);
		}

		public void OnBeat(ScoreTempo tempo)
		{
			// Both the fade length and the time left are reset to one quarter note's duration from
			// the tempo.
			_beatTimeRemaining = _beatTimeTotal = (float)tempo.TimePerQuarterNote / 1f;
			ChangeBeatAlpha(MaxAlpha);
			beatRenderer.gameObject.SetActive(true);
		}
	}
}
