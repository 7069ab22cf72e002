/*
 * Describes the ScorePlayableTrainingStep type to the IZ type system as one object descriptor and
 * nineteen property descriptors, each giving a member's name, camel-case name, CLR type, default
 * value, tag set and flags. The object descriptor's constructor builds every property descriptor
 * with the type map it receives and hands each one to LoadProperty. Code holding an untyped object
 * reads a member through GetValue and, where IsSettable is set, writes it through SetValue. Both
 * methods downcast the object with as and throw NullReferenceException when it is not a step. Each
 * descriptor that sets IsSettable overrides SetValue, while the six that leave it unset override
 * only GetValue.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects;

/// <summary>
/// Registers the nineteen property descriptors below against ScorePlayableTrainingStep, and keeps
/// no state of its own beyond what the base class stores through the constructor and LoadProperty.
/// </summary>
public class ScorePlayableTrainingStepObjectDescriptor : ZObjectDescriptor
{
    /// <summary>
    /// Passes the type map, the exposed type name, a separate name for its input form, and the
    /// runtime type that every accessor below downcasts to; the two false flags and the zero go to
    /// the base unchanged.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "ScorePlayableTrainingStep", "ScorePlayableTrainingStepInput", typeof(Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep), false, false, 0)
    {
        // Every descriptor is built with the same typeMap as this object descriptor; the first
        // eleven leave IsInherited unset.
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_Number_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_PlayableId_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_PassingLevel_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_MinRewardCoins_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_MaxRewardCoins_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_MaxAttempts_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_StartingLevel_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_Flags_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_FlagVal_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_ScorePartTrainingPlanId_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_ScorePartTrainingPlan_Property(typeMap));
        // From here on each descriptor sets IsInherited; Id is the only one of these that is
        // settable and marked ignored for neither input nor output.
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_Id_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_KeyId_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_ItemId_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_Uuid_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_EventProperties_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_EventTags_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_Log_Property(typeMap));
        LoadProperty(new ScorePlayableTrainingStepObjectDescriptor_Context_Property(typeMap));
    }
}

/// <summary>
/// Exposes the Int32 Number member as settable under the second name number, with default 0 and an
/// empty tag set.
/// </summary>
public class ScorePlayableTrainingStepObjectDescriptor_Number_Property : ZPropertyDescriptor
{
    public ScorePlayableTrainingStepObjectDescriptor_Number_Property(IZTypeMap typeMap) : base(typeMap, "Number", "number", typeof(System.Int32), default(System.Int32), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        // The as-cast yields null for an object that is not a step, and the throw expression then
        // raises NullReferenceException with a message naming the runtime type; passing "abc"
        // gives "System.String is not a ScorePlayableTrainingStep". If o itself is null, building
        // that message calls GetType on null, so a NullReferenceException arises without that
        // message. Every accessor below repeats this pattern.
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).Number;
    }

    /// <summary>
    /// The Int32 cast unboxes val, so it must hold a boxed int: a boxed long 5L throws
    /// InvalidCastException and a null val throws NullReferenceException, and Number is left
    /// unchanged in both cases.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).Number = (System.Int32)val;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_PlayableId_Property : ZPropertyDescriptor
{
    public ScorePlayableTrainingStepObjectDescriptor_PlayableId_Property(IZTypeMap typeMap) : base(typeMap, "PlayableId", "playableId", typeof(System.String), default(System.String), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).PlayableId;
    }

    /// <summary>
    /// The string cast accepts null and stores it, while any value that is not a string throws
    /// InvalidCastException.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).PlayableId = (System.String)val;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_PassingLevel_Property : ZPropertyDescriptor
{
    /// <summary>
    /// SkillLevel appears as Nullable&lt;SkillLevel&gt; further down, so it is a value type and
    /// PassingLevel always holds a level rather than null.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor_PassingLevel_Property(IZTypeMap typeMap) : base(typeMap, "PassingLevel", "passingLevel", typeof(Veldetro.Core.Skills.Levels.SkillLevel), default(Veldetro.Core.Skills.Levels.SkillLevel), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).PassingLevel;
    }

    /// <summary>
    /// This is an unboxing cast, so a null val throws rather than being stored, unlike
    /// StartingLevel, which accepts null.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).PassingLevel = (Veldetro.Core.Skills.Levels.SkillLevel)val;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_MinRewardCoins_Property : ZPropertyDescriptor
{
    /// <summary>
    /// MinRewardCoins and MaxRewardCoins are both UInt32 with default 0, so neither can hold a
    /// negative number.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor_MinRewardCoins_Property(IZTypeMap typeMap) : base(typeMap, "MinRewardCoins", "minRewardCoins", typeof(System.UInt32), default(System.UInt32), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).MinRewardCoins;
    }

    /// <summary>
    /// Unboxing to UInt32 needs a boxed uint: a boxed int 10 throws InvalidCastException even
    /// though 10 fits, so callers must convert before calling.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).MinRewardCoins = (System.UInt32)val;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_MaxRewardCoins_Property : ZPropertyDescriptor
{
    public ScorePlayableTrainingStepObjectDescriptor_MaxRewardCoins_Property(IZTypeMap typeMap) : base(typeMap, "MaxRewardCoins", "maxRewardCoins", typeof(System.UInt32), default(System.UInt32), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).MaxRewardCoins;
    }

    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).MaxRewardCoins = (System.UInt32)val;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_MaxAttempts_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Nullable UInt32 with a null default; this and StartingLevel are the two value-typed members
    /// that pass true as the last base argument, and KeyId passes true as well.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor_MaxAttempts_Property(IZTypeMap typeMap) : base(typeMap, "MaxAttempts", "maxAttempts", typeof(System.Nullable<System.UInt32>), default(System.Nullable<System.UInt32>), new HashSet<string>(), null, true)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).MaxAttempts;
    }

    /// <summary>
    /// Uses as instead of a cast, so no exception is thrown for a wrong type: null and a boxed int
    /// 3 both store null, while a boxed uint 3 stores 3.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).MaxAttempts = val as System.Nullable<System.UInt32>;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_StartingLevel_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Nullable SkillLevel with a null default, in contrast to PassingLevel, which cannot be null.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor_StartingLevel_Property(IZTypeMap typeMap) : base(typeMap, "StartingLevel", "startingLevel", typeof(System.Nullable<Veldetro.Core.Skills.Levels.SkillLevel>), default(System.Nullable<Veldetro.Core.Skills.Levels.SkillLevel>), new HashSet<string>(), null, true)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).StartingLevel;
    }

    /// <summary>
    /// As with MaxAttempts, any value that is not a boxed SkillLevel is stored as null instead of
    /// throwing.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).StartingLevel = val as System.Nullable<Veldetro.Core.Skills.Levels.SkillLevel>;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_Flags_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Among the step's own members, Flags alone sets IsOutputIgnored while staying settable;
    /// FlagVal below is a separate UInt32 member that sets neither ignore flag.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.Grading.Training.Trainers.TrainingStepFlags), default(Veldetro.Core.Grading.Training.Trainers.TrainingStepFlags), new HashSet<string>(), null, false)
    {
        IsOutputIgnored = true;
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).Flags;
    }

    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).Flags = (Veldetro.Core.Grading.Training.Trainers.TrainingStepFlags)val;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
{
    /// <summary>
    /// FlagVal is read and written through its own accessors, independently of the Flags descriptor
    /// above.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(System.UInt32), default(System.UInt32), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).FlagVal;
    }

    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).FlagVal = (System.UInt32)val;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_ScorePartTrainingPlanId_Property : ZPropertyDescriptor
{
    /// <summary>
    /// The only descriptor here with a non-empty tag set, holding the single tag Full; every other
    /// property passes an empty HashSet.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor_ScorePartTrainingPlanId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartTrainingPlanId", "scorePartTrainingPlanId", typeof(System.String), default(System.String), new HashSet<string> { "Full" }, null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).ScorePartTrainingPlanId;
    }

    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).ScorePartTrainingPlanId = (System.String)val;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_ScorePartTrainingPlan_Property : ZPropertyDescriptor
{
    /// <summary>
    /// The plan reference and ScorePartTrainingPlanId above are exposed as two separate
    /// descriptors, each read and written on its own.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor_ScorePartTrainingPlan_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartTrainingPlan", "scorePartTrainingPlan", typeof(Veldetro.Core.Grading.Training.Trainers.ScorePartTrainingPlan), default(Veldetro.Core.Grading.Training.Trainers.ScorePartTrainingPlan), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).ScorePartTrainingPlan;
    }

    /// <summary>
    /// Uses as, so null or a value of any other type stores a null plan reference rather than
    /// throwing.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).ScorePartTrainingPlan = val as Veldetro.Core.Grading.Training.Trainers.ScorePartTrainingPlan;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_Id_Property : ZPropertyDescriptor
{
    public ScorePlayableTrainingStepObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(System.String), default(System.String), new HashSet<string>(), null, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).Id;
    }

    /// <summary>
    /// The string cast stores null as given and throws InvalidCastException for any value that is
    /// not a string.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).Id = (System.String)val;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_KeyId_Property : ZPropertyDescriptor
{
    /// <summary>
    /// KeyId, like the five descriptors after it through Log, is marked ignored for input and
    /// output, leaves IsSettable unset and overrides only GetValue; unlike ItemId and Uuid, it
    /// passes true as the last base argument.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(System.String), default(System.String), new HashSet<string>(), null, true)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).KeyId;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_ItemId_Property : ZPropertyDescriptor
{
    public ScorePlayableTrainingStepObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(System.String), default(System.String), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    /// <summary>
    /// Reads ItemId from the step; no write path is defined for it here.
    /// </summary>
    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).ItemId;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_Uuid_Property : ZPropertyDescriptor
{
    public ScorePlayableTrainingStepObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), default(System.String), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        // Reads Uuid from the step; like ItemId, it passes false as the last base argument and
        // defines no write path here.
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).Uuid;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
{
    /// <summary>
    /// EventProperties and EventTags share the type Dictionary&lt;string, object&gt;, the same
    /// flags and a null default passed to the base.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).EventProperties;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_EventTags_Property : ZPropertyDescriptor
{
    public ScorePlayableTrainingStepObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).EventTags;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_Log_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Exposes the step's IZLogger for reading only, marked ignored for input and output.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).Log;
    }
}

public class ScorePlayableTrainingStepObjectDescriptor_Context_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Context is marked ignored for input and output like the read-only group, yet it sets
    /// IsSettable and overrides SetValue, so the descriptor can assign it.
    /// </summary>
    public ScorePlayableTrainingStepObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default(IZ.Core.Contexts.IZContext), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).Context;
    }

    /// <summary>
    /// The as-cast stores null for any value that does not implement IZContext, instead of
    /// throwing.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Grading.Training.Trainers.ScorePlayableTrainingStep ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePlayableTrainingStep")).Context = val as IZ.Core.Contexts.IZContext;
    }
}
