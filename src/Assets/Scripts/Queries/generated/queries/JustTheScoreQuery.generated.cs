/*
 * Describes the members of ScorePart to the IZ.Core.Api type system, with one ZPropertyDescriptor
 * subclass per member. Each constructor hands the base the IZTypeMap it receives, the member's
 * PascalCase and camelCase names, its CLR type, a default value, a tag set ("Score", "Full" or
 * none), a null IApiAuthorize and a trailing boolean, then sets flags on itself. Every descriptor
 * reads through GetValue, which casts the target to ScorePart first. Each descriptor either sets
 * IsSettable and overrides SetValue, or sets IsInputIgnored and IsOutputIgnored and overrides
 * GetValue alone. The descriptors share no state and can be built in any order.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using System;
using System.Collections.Generic;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Maps ScorePart.Name, a string, as a settable property with no tags and a false trailing
    /// flag. Most descriptors below repeat this shape and differ only in type, tags, flags and how
    /// SetValue converts the incoming object.
    /// </summary>
    public class ScorePartObjectDescriptor_Name_Property : ZPropertyDescriptor
    {

        /// <summary>
        /// Arguments go to the base in a fixed order: member name, camelCase name, CLR type,
        /// default value, tag set, authorizer, trailing flag. Both names must match the ScorePart
        /// member and its camelCase form, because GetValue and SetValue read the member directly,
        /// not by name.
        /// </summary>
        public ScorePartObjectDescriptor_Name_Property(IZTypeMap typeMap)
            : base(typeMap, "Name", "name", typeof(string), default(string),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            // IsSettable is assigned after the base constructor runs, because it is not one of the
            // constructor arguments.
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            // If o is not a ScorePart, `as` yields null and the `??` throws a
            // NullReferenceException whose message names the real type; passing a Staff, for
            // instance, gives a message ending in "Staff is not a ScorePart". If o is null,
            // o.GetType() throws first, so the exception has no such message.
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.Name;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // A direct cast, not `as`: null is stored as null, but a non-string value such as a
            // boxed int throws InvalidCastException and leaves Name unchanged.
            t.Name = (string)val;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.Instrument as a settable property with no tags.
    /// </summary>
    public class ScorePartObjectDescriptor_Instrument_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_Instrument_Property(IZTypeMap typeMap)
            : base(typeMap, "Instrument", "instrument", typeof(Veldetro.Core.Songs.InstrumentType), null,
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.Instrument;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // An explicit cast, so a value of any other type throws InvalidCastException instead
            // of being turned into null the way the list setters below are.
            t.Instrument = (Veldetro.Core.Songs.InstrumentType)val;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.Popularity, a short, as a settable property with no tags.
    /// </summary>
    public class ScorePartObjectDescriptor_Popularity_Property : ZPropertyDescriptor
    {

        /// <summary>
        /// The default is the literal 0, passed as an object argument.
        /// </summary>
        public ScorePartObjectDescriptor_Popularity_Property(IZTypeMap typeMap)
            : base(typeMap, "Popularity", "popularity", typeof(short), 0,
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.Popularity;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // Unboxing to short needs a box that holds exactly a short. A boxed short 5 works, but
            // a boxed int 5 throws InvalidCastException, and null throws NullReferenceException.
            // Callers must convert the value to short before calling.
            t.Popularity = (short)val;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.Difficulty, a short, with the same shape as the Popularity descriptor.
    /// </summary>
    public class ScorePartObjectDescriptor_Difficulty_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_Difficulty_Property(IZTypeMap typeMap)
            : base(typeMap, "Difficulty", "difficulty", typeof(short), 0,
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.Difficulty;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // Same unboxing rule as Popularity: only a boxed short is accepted, and a boxed int or
            // long throws.
            t.Difficulty = (short)val;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.Staves, a List of Staff, as a settable property. It is the first descriptor
    /// here whose tag set is not empty.
    /// </summary>
    public class ScorePartObjectDescriptor_Staves_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_Staves_Property(IZTypeMap typeMap)
            : base(typeMap, "Staves", "staves", typeof(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Staff>), default(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Staff>),
                  new HashSet<string> { "Score" },
                  default(IApiAuthorize),
                  default(bool))
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.Staves;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // `as` never throws. Any value that is not a List of Staff (a Staff array, a List of
            // object, a single Staff) becomes null and is stored, so the property is cleared
            // rather than rejected.
            t.Staves = val as System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Staff>;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.History, a List of UserScoreHistory, as a settable property with no tags.
    /// </summary>
    public class ScorePartObjectDescriptor_History_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_History_Property(IZTypeMap typeMap)
            : base(typeMap, "History", "history", typeof(System.Collections.Generic.List<Veldetro.Core.Grading.PracticePlanning.UserScoreHistory>), default(System.Collections.Generic.List<Veldetro.Core.Grading.PracticePlanning.UserScoreHistory>),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.History;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // A value of the wrong type is stored as null, with no exception, as in the Staves
            // setter.
            t.History = val as System.Collections.Generic.List<Veldetro.Core.Grading.PracticePlanning.UserScoreHistory>;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.PrimaryStaff as a read-only entry. It sets both ignore flags, does not set
    /// IsSettable and has no SetValue override.
    /// </summary>
    public class ScorePartObjectDescriptor_PrimaryStaff_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_PrimaryStaff_Property(IZTypeMap typeMap)
            : base(typeMap, "PrimaryStaff", "primaryStaff", typeof(Veldetro.Core.Songs.Scores.Staff), default(Veldetro.Core.Songs.Scores.Staff),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            // Both flags are set together here and on every other descriptor that lacks a SetValue
            // override.
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // The Staff is returned as ScorePart exposes it, and may be null.
            return t.PrimaryStaff;
        }
    }

    /// <summary>
    /// Maps ScorePart.SecondaryStaff with the same read-only shape as PrimaryStaff. It differs only
    /// in passing true as the trailing base argument.
    /// </summary>
    public class ScorePartObjectDescriptor_SecondaryStaff_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_SecondaryStaff_Property(IZTypeMap typeMap)
            : base(typeMap, "SecondaryStaff", "secondaryStaff", typeof(Veldetro.Core.Songs.Scores.Staff), default(Veldetro.Core.Songs.Scores.Staff),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.SecondaryStaff;
        }
    }

    /// <summary>
    /// Maps ScorePart.BeatDuration, a long, as a read-only entry.
    /// </summary>
    public class ScorePartObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor
    {

        /// <summary>
        /// The default is the literal 0, passed as an object argument, although the declared type
        /// is long.
        /// </summary>
        public ScorePartObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap)
            : base(typeMap, "BeatDuration", "beatDuration", typeof(long), 0,
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // The long is boxed, so a caller unboxing the result must cast to long, not to int.
            return t.BeatDuration;
        }
    }

    /// <summary>
    /// Maps ScorePart.BeatNumber, a long, with the same read-only shape and 0 default as
    /// BeatDuration.
    /// </summary>
    public class ScorePartObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap)
            : base(typeMap, "BeatNumber", "beatNumber", typeof(long), 0,
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // The result comes back as a boxed long.
            return t.BeatNumber;
        }
    }

    /// <summary>
    /// Maps ScorePart.Segments, a List of ScoreSegment, as a settable property tagged "Score".
    /// </summary>
    public class ScorePartObjectDescriptor_Segments_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_Segments_Property(IZTypeMap typeMap)
            : base(typeMap, "Segments", "segments", typeof(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment>), default(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment>),
                  new HashSet<string> { "Score" },
                  default(IApiAuthorize),
                  default(bool))
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.Segments;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // A value that is not a List of ScoreSegment becomes null and clears Segments, without
            // an exception.
            t.Segments = val as System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment>;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.TrainingPlan as a settable property tagged "Score", with true as the trailing
    /// flag.
    /// </summary>
    public class ScorePartObjectDescriptor_TrainingPlan_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_TrainingPlan_Property(IZTypeMap typeMap)
            : base(typeMap, "TrainingPlan", "trainingPlan", typeof(Veldetro.Core.Grading.Training.Trainers.ScorePartTrainingPlan), default(Veldetro.Core.Grading.Training.Trainers.ScorePartTrainingPlan),
                  new HashSet<string> { "Score" },
                  default(IApiAuthorize),
                  true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.TrainingPlan;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // `as` turns a value of any other type into null, which is then stored.
            t.TrainingPlan = val as Veldetro.Core.Grading.Training.Trainers.ScorePartTrainingPlan;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.TrainingPlanId, a string, as a settable property tagged "Full", with true as
    /// the trailing flag. This descriptor and the TrainingPlan one each write their own member
    /// only, so setting one here leaves the other untouched.
    /// </summary>
    public class ScorePartObjectDescriptor_TrainingPlanId_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_TrainingPlanId_Property(IZTypeMap typeMap)
            : base(typeMap, "TrainingPlanId", "trainingPlanId", typeof(string), default(string),
                  new HashSet<string> { "Full" },
                  default(IApiAuthorize),
                  true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.TrainingPlanId;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // Null is accepted, and a non-string throws InvalidCastException before anything is
            // stored.
            t.TrainingPlanId = (string)val;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.CoverImageFileId, a string, as a settable property with no tags and true as
    /// the trailing flag.
    /// </summary>
    public class ScorePartObjectDescriptor_CoverImageFileId_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_CoverImageFileId_Property(IZTypeMap typeMap)
            : base(typeMap, "CoverImageFileId", "coverImageFileId", typeof(string), default(string),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.CoverImageFileId;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // Same cast rule as the other string setters: null passes, and other types throw.
            t.CoverImageFileId = (string)val;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.CoverImageFile, a DataFile, as a settable property tagged "Score". The
    /// CoverImageFileId descriptor has no tags.
    /// </summary>
    public class ScorePartObjectDescriptor_CoverImageFile_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_CoverImageFile_Property(IZTypeMap typeMap)
            : base(typeMap, "CoverImageFile", "coverImageFile", typeof(Veldetro.Core.Files.DataFile), default(Veldetro.Core.Files.DataFile),
                  new HashSet<string> { "Score" },
                  default(IApiAuthorize),
                  true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.CoverImageFile;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // A value that is not a DataFile is stored as null instead of throwing.
            t.CoverImageFile = val as Veldetro.Core.Files.DataFile;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.IntroLevelsVal, a nullable int, as a settable property with a null default
    /// and true as the trailing flag.
    /// </summary>
    public class ScorePartObjectDescriptor_IntroLevelsVal_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_IntroLevelsVal_Property(IZTypeMap typeMap)
            : base(typeMap, "IntroLevelsVal", "introLevelsVal", typeof(int?), default(int?),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // Boxing an int? that has no value gives null, so callers receive either a boxed int
            // or null, never an empty nullable.
            return t.IntroLevelsVal;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // `as int?` never throws. A boxed int 4 stores 4, but a boxed long 4 or a boxed short
            // 4 stores null, and null stores null.
            t.IntroLevelsVal = val as int?;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.MelodyVoices, a List of ushort, as a settable property with no tags.
    /// </summary>
    public class ScorePartObjectDescriptor_MelodyVoices_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_MelodyVoices_Property(IZTypeMap typeMap)
            : base(typeMap, "MelodyVoices", "melodyVoices", typeof(System.Collections.Generic.List<ushort>), default(System.Collections.Generic.List<ushort>),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.MelodyVoices;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // Only an actual List of ushort is kept. A List of int holding the same numbers
            // becomes null.
            t.MelodyVoices = val as System.Collections.Generic.List<ushort>;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.MelodyVoicesStr, a string, as a settable property with true as the trailing
    /// flag. It is registered apart from MelodyVoices, and each descriptor writes only its own
    /// member.
    /// </summary>
    public class ScorePartObjectDescriptor_MelodyVoicesStr_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_MelodyVoicesStr_Property(IZTypeMap typeMap)
            : base(typeMap, "MelodyVoicesStr", "melodyVoicesStr", typeof(string), default(string),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.MelodyVoicesStr;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // A non-string value throws InvalidCastException, and null is stored as null.
            t.MelodyVoicesStr = (string)val;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.AllVoices, a List of ushort, as a read-only entry with both ignore flags set.
    /// </summary>
    public class ScorePartObjectDescriptor_AllVoices_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_AllVoices_Property(IZTypeMap typeMap)
            : base(typeMap, "AllVoices", "allVoices", typeof(System.Collections.Generic.List<ushort>), default(System.Collections.Generic.List<ushort>),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.AllVoices;
        }
    }

    /// <summary>
    /// Maps ScorePart.BassVoices, a List of ushort, with the same read-only shape as AllVoices.
    /// </summary>
    public class ScorePartObjectDescriptor_BassVoices_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_BassVoices_Property(IZTypeMap typeMap)
            : base(typeMap, "BassVoices", "bassVoices", typeof(System.Collections.Generic.List<ushort>), default(System.Collections.Generic.List<ushort>),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.BassVoices;
        }
    }

    /// <summary>
    /// Maps ScorePart.Page, a WebPageContent, as a settable property tagged "Full", with true as
    /// the trailing flag. It is the only descriptor here that also sets ChildPropertyName and
    /// ChildDeleteBehavior.
    /// </summary>
    public class ScorePartObjectDescriptor_Page_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_Page_Property(IZTypeMap typeMap)
            : base(typeMap, "Page", "page", typeof(Veldetro.Core.WebPages.WebPageContent), default(Veldetro.Core.WebPages.WebPageContent),
                  new HashSet<string> { "Full" },
                  default(IApiAuthorize),
                  true)
        {
            IsSettable = true;
            // "ScorePart" must match a member name on WebPageContent for whatever reads
            // ChildPropertyName to resolve it.
            ChildPropertyName = "ScorePart";
            // Cascade is recorded here as this relation's delete behavior. No other descriptor in
            // this file sets one.
            ChildDeleteBehavior = ApiDeleteBehavior.Cascade;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.Page;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // A value that is not a WebPageContent is stored as null, with no exception.
            t.Page = val as Veldetro.Core.WebPages.WebPageContent;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.PageId, a string, as a settable property tagged "Full", next to the Page
    /// descriptor.
    /// </summary>
    public class ScorePartObjectDescriptor_PageId_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_PageId_Property(IZTypeMap typeMap)
            : base(typeMap, "PageId", "pageId", typeof(string), default(string),
                  new HashSet<string> { "Full" },
                  default(IApiAuthorize),
                  true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.PageId;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // Null passes, and a non-string throws InvalidCastException before PageId changes.
            t.PageId = (string)val;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.Spans, a List of ScorePartSpan, as a settable property tagged "Score".
    /// </summary>
    public class ScorePartObjectDescriptor_Spans_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_Spans_Property(IZTypeMap typeMap)
            : base(typeMap, "Spans", "spans", typeof(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Spans.ScorePartSpan>), default(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Spans.ScorePartSpan>),
                  new HashSet<string> { "Score" },
                  default(IApiAuthorize),
                  default(bool))
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.Spans;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // A value of the wrong list type is stored as null rather than rejected.
            t.Spans = val as System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Spans.ScorePartSpan>;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.Changes, a List of ScorePartChange, as a settable property. Unlike Tempos and
    /// Keys, it has an empty tag set.
    /// </summary>
    public class ScorePartObjectDescriptor_Changes_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_Changes_Property(IZTypeMap typeMap)
            : base(typeMap, "Changes", "changes", typeof(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Changes.ScorePartChange>), default(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Changes.ScorePartChange>),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.Changes;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // As with the other list setters, a mismatched type becomes null silently.
            t.Changes = val as System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Changes.ScorePartChange>;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.Tempos, a List of ScoreTempo, as a settable property tagged "Score".
    /// </summary>
    public class ScorePartObjectDescriptor_Tempos_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_Tempos_Property(IZTypeMap typeMap)
            : base(typeMap, "Tempos", "tempos", typeof(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Changes.ScoreTempo>), default(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Changes.ScoreTempo>),
                  new HashSet<string> { "Score" },
                  default(IApiAuthorize),
                  default(bool))
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.Tempos;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // Anything other than a List of ScoreTempo clears Tempos to null.
            t.Tempos = val as System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Changes.ScoreTempo>;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.Keys, a List of ScoreKey, as a settable property tagged "Score".
    /// </summary>
    public class ScorePartObjectDescriptor_Keys_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_Keys_Property(IZTypeMap typeMap)
            : base(typeMap, "Keys", "keys", typeof(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Changes.ScoreKey>), default(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Changes.ScoreKey>),
                  new HashSet<string> { "Score" },
                  default(IApiAuthorize),
                  default(bool))
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.Keys;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // Anything other than a List of ScoreKey clears Keys to null.
            t.Keys = val as System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Changes.ScoreKey>;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.PracticeKeySignatures, a List of KeySignature, as a read-only entry with both
    /// ignore flags set.
    /// </summary>
    public class ScorePartObjectDescriptor_PracticeKeySignatures_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_PracticeKeySignatures_Property(IZTypeMap typeMap)
            : base(typeMap, "PracticeKeySignatures", "practiceKeySignatures", typeof(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Signatures.KeySignature>), default(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Signatures.KeySignature>),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.PracticeKeySignatures;
        }
    }

    /// <summary>
    /// Maps ScorePart.ChunkCount, an int, as a read-only entry whose default is default(int), which
    /// is 0.
    /// </summary>
    public class ScorePartObjectDescriptor_ChunkCount_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_ChunkCount_Property(IZTypeMap typeMap)
            : base(typeMap, "ChunkCount", "chunkCount", typeof(int), default(int),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // The int is returned boxed.
            return t.ChunkCount;
        }
    }

    /// <summary>
    /// Maps ScorePart.MeasureRange as a read-only entry. Like Instrument, its default is passed as
    /// a plain null.
    /// </summary>
    public class ScorePartObjectDescriptor_MeasureRange_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_MeasureRange_Property(IZTypeMap typeMap)
            : base(typeMap, "MeasureRange", "measureRange", typeof(Veldetro.Core.Time.MeasureRange), null,
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.MeasureRange;
        }
    }

    /// <summary>
    /// Maps ScorePart.ParentUuid, a string, tagged "Full". It is the only descriptor here that sets
    /// both IsSettable and IsInherited.
    /// </summary>
    public class ScorePartObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap)
            : base(typeMap, "ParentUuid", "parentUuid", typeof(string), default(string),
                  new HashSet<string> { "Full" },
                  default(IApiAuthorize),
                  default(bool))
        {
            IsSettable = true;
            // KeyId, ItemId and Uuid also set IsInherited, but they are read-only, while this one
            // keeps a setter.
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.ParentUuid;
        }

        public override void SetValue(object o, object val)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // Null passes, and a non-string throws InvalidCastException.
            t.ParentUuid = (string)val;
            return;
        }
    }

    /// <summary>
    /// Maps ScorePart.KeyId, a string, as a read-only inherited entry with true as the trailing
    /// flag.
    /// </summary>
    public class ScorePartObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_KeyId_Property(IZTypeMap typeMap)
            : base(typeMap, "KeyId", "keyId", typeof(string), default(string),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.KeyId;
        }
    }

    /// <summary>
    /// Maps ScorePart.ItemId, a string, as a read-only inherited entry with false as the trailing
    /// flag.
    /// </summary>
    public class ScorePartObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_ItemId_Property(IZTypeMap typeMap)
            : base(typeMap, "ItemId", "itemId", typeof(string), default(string),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            return t.ItemId;
        }
    }

    /// <summary>
    /// Maps ScorePart.Uuid, a string, as a read-only inherited entry, in the same shape as ItemId.
    /// </summary>
    public class ScorePartObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {

        public ScorePartObjectDescriptor_Uuid_Property(IZTypeMap typeMap)
            : base(typeMap, "Uuid", "uuid", typeof(string), default(string),
                  new HashSet<string>(),
                  default(IApiAuthorize),
                  default(bool))
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var t = (o as ScorePart) ?? throw new NullReferenceException(string.Format("{0} is not a ScorePart", o.GetType()));
            // The value is returned as ScorePart exposes it, and may be null.
            return t.Uuid;
        }
    }
}
