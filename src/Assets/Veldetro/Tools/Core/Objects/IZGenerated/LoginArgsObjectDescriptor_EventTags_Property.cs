/*
 * Exposes the EventTags dictionary of a LoginArgs as a get-only descriptor named "EventTags" /
 * "eventTags", inherited and marked ignored for both input and output.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using IZ.Core.Auth.Args;
namespace Veldetro.Core.Types.Objects
{
  public class LoginArgsObjectDescriptor_EventTags_Property:ZPropertyDescriptor
  {
    public LoginArgsObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap):base(typeMap,"EventTags","eventTags",typeof(System.Collections.Generic.Dictionary<System.String,System.Object>),default(System.Object),new System.Collections.Generic.HashSet<System.String>(),default(IZ.Core.Data.Attributes.IApiAuthorize),false )
    {
      IsInputIgnored=true;
      IsOutputIgnored=true;
      IsInherited=true;
    }
    /// <summary>
    /// There is no SetValue override and IsSettable is not set.
    /// </summary>
    public override System.Object GetValue(System.Object o)
    {
      // A non-LoginArgs argument throws NullReferenceException naming its runtime type. A null
      // argument also throws NullReferenceException, from o.GetType() while building the message.
      return (o as IZ.Core.Auth.Args.LoginArgs??throw new System.NullReferenceException($"{o.GetType()} is not a LoginArgs")).EventTags;
    }
  }
}
