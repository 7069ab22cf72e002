/*
 * Describes the ChangeUsernameArgs type to an IZTypeMap by pairing an object descriptor with one
 * property descriptor per member. The constructor registers seven property descriptors through
 * LoadProperty, each built from the same typeMap. Every accessor takes an untyped object, casts it
 * with as, and throws NullReferenceException naming the runtime type when the object is not a
 * ChangeUsernameArgs. Username, UserId and Context are writable. Uuid, EventProperties, EventTags
 * and Log are read-only here and flagged as input-ignored, output-ignored and inherited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Coins;
using Veldetro.Core.Files;
using IZ.Core.Auth.Args;
  
namespace Veldetro.Core.Types
{
  namespace Objects
  {
    /// <summary>
    /// This class describes ChangeUsernameArgs objects and properties and methods thereof.
    /// </summary>
	  public class ChangeUsernameArgsObjectDescriptor : ZObjectDescriptor
    {
      /// <summary>
      /// Registers the type as ChangeUsernameArgs with a second, Input-suffixed name. The false,
      /// false and default arguments are handed to ZObjectDescriptor unchanged.
      /// </summary>
      public ChangeUsernameArgsObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "ChangeUsernameArgs", "ChangeUsernameArgsInput", typeof(ChangeUsernameArgs), false, false, default)
      {
        // Seven descriptors are loaded in this order. A member without a descriptor class and a
        // LoadProperty call here has no entry in this descriptor.
        LoadProperty(new ChangeUsernameArgsObjectDescriptor_Username_Property(typeMap));
        LoadProperty(new ChangeUsernameArgsObjectDescriptor_UserId_Property(typeMap));
        LoadProperty(new ChangeUsernameArgsObjectDescriptor_Uuid_Property(typeMap));
        LoadProperty(new ChangeUsernameArgsObjectDescriptor_EventProperties_Property(typeMap));
        LoadProperty(new ChangeUsernameArgsObjectDescriptor_EventTags_Property(typeMap));
        LoadProperty(new ChangeUsernameArgsObjectDescriptor_Log_Property(typeMap));
        LoadProperty(new ChangeUsernameArgsObjectDescriptor_Context_Property(typeMap));
      }
    }
    /// <summary>
    /// This class describes Username properties of ChangeUsernameArgs types.
    /// </summary>
	  public class ChangeUsernameArgsObjectDescriptor_Username_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Username is string-typed and settable, with false as the last base argument, unlike Token
      /// and Password in the password descriptor.
      /// </summary>
      public ChangeUsernameArgsObjectDescriptor_Username_Property(IZTypeMap typeMap) : base(typeMap, "Username", "username", typeof(string), null, new HashSet<string>(), null, false)
      {
        this.IsSettable = true;
      }
      /// <summary>
      /// Casts o and returns Username. A null o throws NullReferenceException from o.GetType()
      /// before the message is formatted.
      /// </summary>
      public override object GetValue(object o)
      {
        return (o as ChangeUsernameArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangeUsernameArgs", o.GetType()))).Username;
      }
      /// <summary>
      /// A null val stores null. A non-string val throws InvalidCastException at (string)val, after
      /// o has already passed the type check.
      /// </summary>
      public override void SetValue(object o, object val)
      {
        (o as ChangeUsernameArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangeUsernameArgs", o.GetType()))).Username = (string)val;
      }
    }
    /// <summary>
    /// This class describes UserId properties of ChangeUsernameArgs types.
    /// </summary>
	  public class ChangeUsernameArgsObjectDescriptor_UserId_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Identical in configuration to UserId on ChangePasswordArgs: string-typed, settable, final
      /// flag false.
      /// </summary>
      public ChangeUsernameArgsObjectDescriptor_UserId_Property(IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new HashSet<string>(), null, false)
      {
        this.IsSettable = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangeUsernameArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangeUsernameArgs", o.GetType()))).UserId;
      }
      public override void SetValue(object o, object val)
      {
        (o as ChangeUsernameArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangeUsernameArgs", o.GetType()))).UserId = (string)val;
      }
    }
    /// <summary>
    /// This class describes Uuid properties of ChangeUsernameArgs types.
    /// </summary>
	  public class ChangeUsernameArgsObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Has no SetValue override, so Uuid can only be read through this descriptor. It is ignored
      /// for input and output and marked inherited.
      /// </summary>
      public ChangeUsernameArgsObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangeUsernameArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangeUsernameArgs", o.GetType()))).Uuid;
      }
    }
    /// <summary>
    /// This class describes EventProperties properties of ChangeUsernameArgs types.
    /// </summary>
	  public class ChangeUsernameArgsObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Typed as Dictionary&lt;string, object&gt; and read-only here, with the same flags as Uuid.
      /// </summary>
      public ChangeUsernameArgsObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangeUsernameArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangeUsernameArgs", o.GetType()))).EventProperties;
      }
    }
    /// <summary>
    /// This class describes EventTags properties of ChangeUsernameArgs types.
    /// </summary>
	  public class ChangeUsernameArgsObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Same type and flags as EventProperties, and likewise exposed only through GetValue.
      /// </summary>
      public ChangeUsernameArgsObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangeUsernameArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangeUsernameArgs", o.GetType()))).EventTags;
      }
    }
    /// <summary>
    /// This class describes Log properties of ChangeUsernameArgs types.
    /// </summary>
	  public class ChangeUsernameArgsObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Typed as IZLogger and read-only through this descriptor.
      /// </summary>
      public ChangeUsernameArgsObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangeUsernameArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangeUsernameArgs", o.GetType()))).Log;
      }
    }
    /// <summary>
    /// This class describes Context properties of ChangeUsernameArgs types.
    /// </summary>
	  public class ChangeUsernameArgsObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Unlike the other ignored, inherited members, Context is settable and gets a SetValue
      /// override.
      /// </summary>
      public ChangeUsernameArgsObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsSettable = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangeUsernameArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangeUsernameArgs", o.GetType()))).Context;
      }
      /// <summary>
      /// The as conversion means any non-IZContext val, including a string, quietly sets Context to
      /// null instead of throwing.
      /// </summary>
      public override void SetValue(object o, object val)
      {
        (o as ChangeUsernameArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangeUsernameArgs", o.GetType()))).Context = val as IZContext;
      }
    }
  }
}
