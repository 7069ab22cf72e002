/*
 * Reads and writes InstrumentSynthesizer.User, a TuneUser reference, after casting the target.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthesizerObjectDescriptor_User_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        public InstrumentSynthesizerObjectDescriptor_User_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "User", "user", typeof(Veldetro.Core.Users.TuneUser),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).User;
        }
        /// <summary>
        /// Because of as, null or a non-TuneUser value clears User without error. UserId is a
        /// separate descriptor and does not change here.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).User = val as Veldetro.Core.Users.TuneUser;
        }
    }
}
