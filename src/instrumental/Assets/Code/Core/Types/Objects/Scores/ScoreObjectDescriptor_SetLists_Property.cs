using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;

using IZ.Core.Data.Attributes;
using Veldetro.Core.Auth;
using Veldetro.Core.Skills;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.SongCredits;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Songs;
using Veldetro.Core.WebPages;


namespace Veldetro.Core.Types.Objects
{

        /// <summary>
        /// Property descriptor for ScoreObjectDescriptor Veldetro.Core.Songs.Scores.Score.SetLists.
        /// </summary>
        public class ScoreObjectDescriptor_SetLists_Property
                        : ZPropertyDescriptor
        {

                #region Constructors

                /// <summary>
                /// Create a new ScoreObjectDescriptor_SetLists_Property.
                /// </summary>
                /// <param name="typeMap">The map this descriptor belongs to.</param>
                public ScoreObjectDescriptor_SetLists_Property(IZTypeMap typeMap)
                : base(
                        typeMap,
                        "SetLists",
                        "setLists", 
                        typeof(List<UserSetList>), 
                        null,
                        new (),
                        null,
                        false
                )
                {
                        IsSettable = true;
                }

                #endregion


                /// <summary>
                /// Gets the value of this property from an object.
                /// </summary>
                /// <param name="o">The object to get the value from.</param>
                public override object GetValue(object o)
                {
                        return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).SetLists;
                }

                /// <summary>
                /// Sets the value of this property on an object.
                /// </summary>
                /// <param name="o">The object on which to set the value.</param>
                /// <param name="val">The value to set.</param>
                public override void SetValue(object o, object val)
                {
                        (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).SetLists = val as List<UserSetList>;
                }

        }
}
