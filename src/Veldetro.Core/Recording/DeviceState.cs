/*
 * The three states a recording device can be in: disconnected, connected or selected.
 */
namespace Veldetro.Core.Recording;

public enum DeviceState
{
    Disconnected = 0,
    Connected,
    Selected,
}
