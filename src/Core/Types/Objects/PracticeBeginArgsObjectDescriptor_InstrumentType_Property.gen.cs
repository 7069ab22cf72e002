/*
 * Describes PracticeBeginArgs.InstrumentType as a settable property typed InstrumentType. Unlike
 * the inherited members, it is not flagged as ignored on input or output.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PracticeBeginArgsObjectDescriptor_InstrumentType_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PracticeBeginArgsObjectDescriptor_InstrumentType_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "InstrumentType", "instrumentType", typeof(Veldetro.Core.Songs.InstrumentType), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsSettable = true; }

        public override object GetValue(object o) => (o as Veldetro.Core.Grading.PracticeBeginArgs ?? throw new System.NullReferenceException($"{o.GetType()} is not a PracticeBeginArgs")).InstrumentType;
        /// <summary>
        /// The explicit cast to InstrumentType means a value of an incompatible type throws,
        /// instead of being silently turned into null as the as-casts do.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.PracticeBeginArgs ?? throw new System.NullReferenceException($"{o.GetType()} is not a PracticeBeginArgs")).InstrumentType = (Veldetro.Core.Songs.InstrumentType)val;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
