/*
 * Describes LoginArgs to the type map under the names "LoginArgs" and "LoginArgsInput". Its
 * constructor registers seven property descriptors through LoadProperty, each built from the same
 * type map it receives.
 */
using System;
using IZ.Core.Api.Types;
using IZ.Core.Auth.Args;
namespace Veldetro.Core.Types.Objects
{
  public class LoginArgsObjectDescriptor:ZObjectDescriptor
  {
    /// <summary>
    /// The two false flags and the zero byte go straight to ZObjectDescriptor, which gives them
    /// their meaning.
    /// </summary>
    public LoginArgsObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap):base(typeMap,"LoginArgs","LoginArgsInput",typeof(IZ.Core.Auth.Args.LoginArgs),false,false,default(System.Byte))
    {
      LoadProperty(new LoginArgsObjectDescriptor_Username_Property(typeMap));
      LoadProperty(new LoginArgsObjectDescriptor_Password_Property(typeMap));
      LoadProperty(new LoginArgsObjectDescriptor_Uuid_Property(typeMap));
      LoadProperty(new LoginArgsObjectDescriptor_EventProperties_Property(typeMap));
      LoadProperty(new LoginArgsObjectDescriptor_EventTags_Property(typeMap));
      LoadProperty(new LoginArgsObjectDescriptor_Log_Property(typeMap));
      LoadProperty(new LoginArgsObjectDescriptor_Context_Property(typeMap));
    }
  }
}
