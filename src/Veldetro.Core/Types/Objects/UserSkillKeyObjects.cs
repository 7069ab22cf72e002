/*
 * Describes UserSkillKey to the IZ API type system so that its members can be read, written and
 * reported through descriptor objects, each of which calls one member directly on the instance.
 * The object descriptor registers the type under the name UserSkillKey, with UserSkillKeyInput as
 * its second name. It then builds one property descriptor per member, all sharing the type map it
 * was given. Each property descriptor fixes its external name, camel-case name, declared type,
 * default value, string set and flags in its base call. It then casts the untyped instance to
 * UserSkillKey in GetValue and, for settable members, in SetValue. Some members are flagged
 * observable, and a few of those also carry a metric name.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Users;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// The trailing three base arguments are left at their defaults: false, false and a zero byte.
    /// </summary>
    public class UserSkillKeyObjectDescriptor : ZObjectDescriptor
    {
        public UserSkillKeyObjectDescriptor(IZTypeMap typeMap) : base(typeMap
            , "UserSkillKey"
            , "UserSkillKeyInput"
            , typeof(UserSkillKey)
            , default(bool)
            , default(bool)
            , default(byte)
        )
        {
            // Each LoadProperty call receives a fresh descriptor built on the same typeMap this
            // constructor was given. Twenty-three descriptors are loaded, in the order listed
            // here.
            LoadProperty(new UserSkillKeyObjectDescriptor_KeySig_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_KeyName_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_KeySignature_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_SkillId_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_UserId_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_User_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_InstrumentType_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_SkillName_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_Skill_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_SkillMax_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_PracticeWeight_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_Score_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_Points_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_PlayCount_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_HoursPlayed_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_LastPlayedAt_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_CreatedAt_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_DecayedAt_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new UserSkillKeyObjectDescriptor_Context_Property(typeMap));
        }
    }

    /// <summary>
    /// KeySig is a settable ushort that is visible in both directions. Along with KeyName and
    /// KeySignature, it is one of the few members here not flagged IsInherited.
    /// </summary>
    public class UserSkillKeyObjectDescriptor_KeySig_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_KeySig_Property(IZTypeMap typeMap) : base(typeMap
            , "KeySig"
            , "keySig"
            , typeof(ushort)
            , 0
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            // The getter returns KeySig boxed as ushort. A null o fails inside o.GetType() with a
            // plain NullReferenceException, while a non-null object of the wrong type gets the
            // formatted message naming its type.
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).KeySig;
        }

        /// <summary>
        /// Unboxing needs the exact boxed type. A boxed ushort 7 sets KeySig to 7. A boxed int 7
        /// throws InvalidCastException, and null throws NullReferenceException, so callers must
        /// convert the value to ushort first.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).KeySig = (ushort)val;
        }

    }

    /// <summary>
    /// KeyName is read-only and hidden from input and output. It is still flagged observable, with
    /// the metric name key_sig.
    /// </summary>
    public class UserSkillKeyObjectDescriptor_KeyName_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_KeyName_Property(IZTypeMap typeMap) : base(typeMap
            , "KeyName"
            , "keyName"
            , typeof(String)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsObservable = true;
            MetricName = "key_sig";
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).KeyName;
        }

    }

    /// <summary>
    /// KeySignature is hidden in both directions but settable. It is the only property of this
    /// object whose eighth base argument is true.
    /// </summary>
    public class UserSkillKeyObjectDescriptor_KeySignature_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_KeySignature_Property(IZTypeMap typeMap) : base(typeMap
            , "KeySignature"
            , "keySignature"
            , typeof(KeySignature)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , true
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).KeySignature;
        }

        /// <summary>
        /// The as-cast stores null for any value that is not a KeySignature instead of throwing,
        /// unlike the unboxing setters used for the numeric members.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).KeySignature = val as KeySignature;
        }

    }

    /// <summary>
    /// SkillId and SkillName are both read-only strings hidden from input and output. Only
    /// SkillName is also observable, under the metric name skill_name.
    /// </summary>
    public class UserSkillKeyObjectDescriptor_SkillId_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_SkillId_Property(IZTypeMap typeMap) : base(typeMap
            , "SkillId"
            , "skillId"
            , typeof(String)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).SkillId;
        }

    }

    /// <summary>
    /// UserId is the only property here whose string set has two entries, Full and Owner.
    /// InstrumentType, CreatedAt and DecayedAt carry Full alone, and every other property passes an
    /// empty set.
    /// </summary>
    public class UserSkillKeyObjectDescriptor_UserId_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_UserId_Property(IZTypeMap typeMap) : base(typeMap
            , "UserId"
            , "userId"
            , typeof(String)
            , default(object)
            , new HashSet<string>(){ "Full", "Owner" }
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).UserId;
        }

        /// <summary>
        /// The cast to string accepts null and any string value. Anything else throws
        /// InvalidCastException and leaves UserId unchanged.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).UserId = (string)val;
        }

    }

    /// <summary>
    /// User is typed TuneUser and is settable and visible in both directions.
    /// </summary>
    public class UserSkillKeyObjectDescriptor_User_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_User_Property(IZTypeMap typeMap) : base(typeMap
            , "User"
            , "user"
            , typeof(TuneUser)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).User;
        }

        /// <summary>
        /// The as-cast means a value of any type other than TuneUser is stored as null rather than
        /// rejected.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).User = val as TuneUser;
        }

    }

    /// <summary>
    /// InstrumentType is settable, visible in both directions, and observable under the metric name
    /// instrument. Its string set holds Full.
    /// </summary>
    public class UserSkillKeyObjectDescriptor_InstrumentType_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_InstrumentType_Property(IZTypeMap typeMap) : base(typeMap
            , "InstrumentType"
            , "instrumentType"
            , typeof(InstrumentType)
            , default(object)
            , new HashSet<string>(){ "Full" }
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
            MetricName = "instrument";
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).InstrumentType;
        }

        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).InstrumentType = (InstrumentType)val;
        }

    }

    public class UserSkillKeyObjectDescriptor_SkillName_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_SkillName_Property(IZTypeMap typeMap) : base(typeMap
            , "SkillName"
            , "skillName"
            , typeof(String)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
            IsObservable = true;
            MetricName = "skill_name";
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).SkillName;
        }

    }

    /// <summary>
    /// Skill and SkillMax share the declared type SkillLevel and use the same direct-cast setter.
    /// Neither descriptor checks one value against the other.
    /// </summary>
    public class UserSkillKeyObjectDescriptor_Skill_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_Skill_Property(IZTypeMap typeMap) : base(typeMap
            , "Skill"
            , "skill"
            , typeof(SkillLevel)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).Skill;
        }

        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).Skill = (SkillLevel)val;
        }

    }

    public class UserSkillKeyObjectDescriptor_SkillMax_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_SkillMax_Property(IZTypeMap typeMap) : base(typeMap
            , "SkillMax"
            , "skillMax"
            , typeof(SkillLevel)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).SkillMax;
        }

        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).SkillMax = (SkillLevel)val;
        }

    }

    /// <summary>
    /// PracticeWeight is an int that can only be read through this descriptor, and it is hidden
    /// from input and output.
    /// </summary>
    public class UserSkillKeyObjectDescriptor_PracticeWeight_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_PracticeWeight_Property(IZTypeMap typeMap) : base(typeMap
            , "PracticeWeight"
            , "practiceWeight"
            , typeof(int)
            , 0
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).PracticeWeight;
        }

    }

    public class UserSkillKeyObjectDescriptor_Score_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_Score_Property(IZTypeMap typeMap) : base(typeMap
            , "Score"
            , "score"
            , typeof(short)
            , 0
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).Score;
        }

        /// <summary>
        /// Only a boxed short unboxes here. A boxed int 100 throws InvalidCastException even though
        /// 100 fits in a short.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).Score = (short)val;
        }

    }

    public class UserSkillKeyObjectDescriptor_Points_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_Points_Property(IZTypeMap typeMap) : base(typeMap
            , "Points"
            , "points"
            , typeof(ulong)
            , 0
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).Points;
        }

        /// <summary>
        /// Points is unboxed as ulong, so a boxed long or int with the same value, for example 5L,
        /// is rejected with InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).Points = (ulong)val;
        }

    }

    public class UserSkillKeyObjectDescriptor_PlayCount_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_PlayCount_Property(IZTypeMap typeMap) : base(typeMap
            , "PlayCount"
            , "playCount"
            , typeof(int)
            , 0
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).PlayCount;
        }

        /// <summary>
        /// PlayCount's declared type and unbox target are both int, so a boxed int such as 3 is
        /// accepted as is.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).PlayCount = (int)val;
        }

    }

    /// <summary>
    /// HoursPlayed is observable but sets no MetricName, unlike KeyName, InstrumentType and
    /// SkillName.
    /// </summary>
    public class UserSkillKeyObjectDescriptor_HoursPlayed_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_HoursPlayed_Property(IZTypeMap typeMap) : base(typeMap
            , "HoursPlayed"
            , "hoursPlayed"
            , typeof(double)
            , 0
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).HoursPlayed;
        }

        /// <summary>
        /// The value must be a boxed double. A boxed float 1.5f or a boxed int 2 fails the unbox
        /// with InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).HoursPlayed = (double)val;
        }

    }

    /// <summary>
    /// LastPlayedAt, CreatedAt and DecayedAt are settable DateTime members passed a null default.
    /// Only CreatedAt and DecayedAt carry Full in their string set.
    /// </summary>
    public class UserSkillKeyObjectDescriptor_LastPlayedAt_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_LastPlayedAt_Property(IZTypeMap typeMap) : base(typeMap
            , "LastPlayedAt"
            , "lastPlayedAt"
            , typeof(DateTime)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).LastPlayedAt;
        }

        /// <summary>
        /// Unboxing to DateTime throws NullReferenceException for null, so a timestamp cannot be
        /// cleared to null through SetValue.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).LastPlayedAt = (DateTime)val;
        }

    }

    public class UserSkillKeyObjectDescriptor_CreatedAt_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_CreatedAt_Property(IZTypeMap typeMap) : base(typeMap
            , "CreatedAt"
            , "createdAt"
            , typeof(DateTime)
            , default(object)
            , new HashSet<string>(){ "Full" }
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).CreatedAt;
        }

        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).CreatedAt = (DateTime)val;
        }

    }

    public class UserSkillKeyObjectDescriptor_DecayedAt_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_DecayedAt_Property(IZTypeMap typeMap) : base(typeMap
            , "DecayedAt"
            , "decayedAt"
            , typeof(DateTime)
            , default(object)
            , new HashSet<string>(){ "Full" }
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).DecayedAt;
        }

        public override void SetValue(object o, object val)
        {
            (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).DecayedAt = (DateTime)val;
        }

    }

    /// <summary>
    /// Uuid is a read-only string hidden from input and output, as it is on UserScoreSession.
    /// </summary>
    public class UserSkillKeyObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public UserSkillKeyObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap
            , "Uuid"
            , "uuid"
            , typeof(string)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).Uuid;
        }

    }

    public class UserSkillKeyObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The fully qualified Dictionary&lt;string, object&gt; names the same type as the short
        /// form used for the score-session event properties. The member is read-only and hidden in
        /// both directions.
        /// </summary>
        public UserSkillKeyObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap
            , "EventProperties"
            , "eventProperties"
            , typeof(System.Collections.Generic.Dictionary<string, object>)
            , default(object)
            , new HashSet<string>() { }
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserSkillKey ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillKey")).EventProperties;
        }

    }

}
