using System;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using Veldetro.Core.Auth;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Types.Objects
{

        /// <summary>
        /// Property descriptor for ScoreObjectDescriptor Veldetro.Core.Songs.Scores.Score.PageId.
        /// </summary>
        public class ScoreObjectDescriptor_PageId_Property
                        : ZPropertyDescriptor
        {

                #region Constructors

                /// <summary>
                /// Create a new ScoreObjectDescriptor_PageId_Property.
                /// </summary>
                /// <param name="typeMap">The map this descriptor belongs to.</param>
                public ScoreObjectDescriptor_PageId_Property(IZTypeMap typeMap)
                : base(
                        typeMap,
                        "PageId",
                        "pageId", 
                        typeof(string), 
                        null,
                        new() { "Full" },
                        null,
                        true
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
                        return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).PageId;
                }

                /// <summary>
                /// Sets the value of this property on an object.
                /// </summary>
                /// <param name="o">The object on which to set the value.</param>
                /// <param name="val">The value to set.</param>
                public override void SetValue(object o, object val)
                {
                        (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).PageId = (string)val;
                }

        }
}
