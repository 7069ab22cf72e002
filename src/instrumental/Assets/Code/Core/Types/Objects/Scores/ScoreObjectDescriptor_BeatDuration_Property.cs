using System;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using Veldetro.Core.Auth;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Types.Objects
{

        /// <summary>
        /// Property descriptor for ScoreObjectDescriptor Veldetro.Core.Songs.Scores.Score.BeatDuration.
        /// </summary>
        public class ScoreObjectDescriptor_BeatDuration_Property
                        : ZPropertyDescriptor
        {

                #region Constructors

                /// <summary>
                /// Create a new ScoreObjectDescriptor_BeatDuration_Property.
                /// </summary>
                /// <param name="typeMap">The map this descriptor belongs to.</param>
                public ScoreObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap)
                : base(
                        typeMap,
                        "BeatDuration",
                        "beatDuration", 
                        typeof(long), 
                        0,
                        new (),
                        null,
                        false
                )
                {
                        IsInputIgnored = true;
                        IsOutputIgnored = true;
                }

                #endregion


                /// <summary>
                /// Gets the value of this property from an object.
                /// </summary>
                /// <param name="o">The object to get the value from.</param>
                public override object GetValue(object o)
                {
                        return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).BeatDuration;
                }

        }
}
