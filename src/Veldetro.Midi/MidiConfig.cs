/*
 * Registers the MIDI synth services as singletons, giving one SynthManager and one
 * SfizzSynthEngine per service provider. The logging hook returns its builder unchanged.
 */
using IZ.Core.Observability.Logging;
using Microsoft.Extensions.DependencyInjection;
using Veldetro.Midi.Synth;
using Veldetro.Midi.Synth.Sfizz;

namespace Veldetro.Midi
{
    public static class MidiConfig
    {
        public static TBuilder WithTuneMidiLogging<TBuilder>(this TBuilder c) where TBuilder : ZLogBuilder
        {
            return c;
        }

        /// <summary>The MIDI services an app resolves.</summary>
        public static IServiceCollection AddTuneMidi(this IServiceCollection services)
            => services
                .AddSingleton<SynthManager>()
                .AddSingleton<SfizzSynthEngine>();
    }
}
