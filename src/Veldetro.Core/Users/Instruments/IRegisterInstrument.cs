namespace Veldetro.Core.Users.Instruments;

/// <summary>
/// A device that can describe itself for registration as a user instrument.
/// </summary>
public interface IRegisterInstrument
{
    InstrumentRegistration ToInstrumentRegistration();
}
