using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Users.Instruments;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Describes the API type information of a GeneralMidiPreset object.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GeneralMidiPresetObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Create a new instance of the GeneralMidiPresetObject type descriptor
        /// </summary>
        
        public GeneralMidiPresetObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "GeneralMidiPreset", "GeneralMidiPreset", typeof(GeneralMidiPreset), false, true, (byte)0)
        {
			
        }
    }
}
