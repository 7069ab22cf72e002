/*
 * Reads and writes the Password string of a LoginArgs under the names "Password" / "password",
 * marking it settable and pairing GetValue with SetValue.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using IZ.Core.Auth.Args;
namespace Veldetro.Core.Types.Objects
{
  public class LoginArgsObjectDescriptor_Password_Property:ZPropertyDescriptor
  {
    public LoginArgsObjectDescriptor_Password_Property(IZ.Core.Api.IZTypeMap typeMap):base(typeMap,"Password","password",typeof(System.String),default(System.Object),new System.Collections.Generic.HashSet<System.String>(),default(IZ.Core.Data.Attributes.IApiAuthorize),false )
    {
      IsSettable=true;
    }
    public override System.Object GetValue(System.Object o)
    {
      return (o as IZ.Core.Auth.Args.LoginArgs??throw new System.NullReferenceException($"{o.GetType()} is not a LoginArgs")).Password;
    }
    /// <summary>
    /// The direct string cast throws InvalidCastException for a non-string value, while null passes
    /// and stores null. A non-LoginArgs target throws NullReferenceException as in GetValue.
    /// </summary>
    public override void SetValue(System.Object o,System.Object val)
    {
      (o as IZ.Core.Auth.Args.LoginArgs??throw new System.NullReferenceException($"{o.GetType()} is not a LoginArgs")).Password=(System.String)val;
    }
  }
}
