/*
 * Kinds of input device an instrument can be; zero means unknown.
 */
namespace Veldetro.Core.Users.Instruments;

public enum DeviceCategory
{
    Unknown = 0,
    Midi,
    Microphone,
}
