/*
 * Maps each instrument type to its sound category. Most go to the category with the same name,
 * drums go to Percussion and voice to Vocal. Unknown or any other value gives Unset.
 */
namespace Veldetro.Core.Songs
{
    public static class InstrumentTypes
    {
        public static InstrumentCategory ToInstrumentCategory(this InstrumentType type) => type switch
        {
            InstrumentType.Piano => InstrumentCategory.Piano,
            InstrumentType.Organ => InstrumentCategory.Organ,
            InstrumentType.Guitar => InstrumentCategory.Guitar,
            InstrumentType.Bass => InstrumentCategory.Bass,
            InstrumentType.Strings => InstrumentCategory.Strings,
            InstrumentType.Drums => InstrumentCategory.Percussion,
            InstrumentType.Voice => InstrumentCategory.Vocal,
            _ => InstrumentCategory.Unset,
        };
    }
}
