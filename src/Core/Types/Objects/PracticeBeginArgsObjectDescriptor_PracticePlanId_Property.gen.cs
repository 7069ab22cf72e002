/*
 * Describes PracticeBeginArgs.PracticePlanId as a settable string property.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PracticeBeginArgsObjectDescriptor_PracticePlanId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Unlike InstrumentType, this descriptor passes true as the final base argument, and it
        /// sets no inherited or ignored flag.
        /// </summary>
        public PracticeBeginArgsObjectDescriptor_PracticePlanId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PracticePlanId", "practicePlanId", typeof(string), default, new System.Collections.Generic.HashSet<string>(), default, true) { IsSettable = true; }

        public override object GetValue(object o) => (o as Veldetro.Core.Grading.PracticeBeginArgs ?? throw new System.NullReferenceException($"{o.GetType()} is not a PracticeBeginArgs")).PracticePlanId;
        /// <summary>
        /// A non-string val throws InvalidCastException from the explicit cast, and a null val is
        /// stored as null.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.PracticeBeginArgs ?? throw new System.NullReferenceException($"{o.GetType()} is not a PracticeBeginArgs")).PracticePlanId = (string)val;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
