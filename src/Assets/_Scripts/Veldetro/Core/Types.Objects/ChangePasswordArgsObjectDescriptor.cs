/*
 * Describes the ChangePasswordArgs type to an IZTypeMap so that its members can be read and
 * written by name rather than through direct property access. The object descriptor's constructor
 * builds one property descriptor per member and hands each to LoadProperty, and every descriptor
 * receives the same typeMap. Every accessor casts its untyped argument with as and throws
 * NullReferenceException naming the runtime type when the cast fails, so callers must pass a
 * ChangePasswordArgs instance. Token, Password, UserId and Context can be written through a
 * SetValue override. Uuid, EventProperties, EventTags and Log can only be read and are flagged as
 * input-ignored, output-ignored and inherited.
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
    /// This class describes ChangePasswordArgs objects and properties and methods thereof.
    /// </summary>
	  public class ChangePasswordArgsObjectDescriptor : ZObjectDescriptor
    {
      /// <summary>
      /// Registers the type under the name ChangePasswordArgs, plus a second name ending in Input.
      /// The two false flags and default are passed to ZObjectDescriptor as they are.
      /// </summary>
      public ChangePasswordArgsObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "ChangePasswordArgs", "ChangePasswordArgsInput", typeof(ChangePasswordArgs), false, false, default)
      {
        // Eight descriptors are registered in this order. A new member on ChangePasswordArgs needs
        // its own descriptor class and a LoadProperty call here, or this descriptor holds no entry
        // for it.
        LoadProperty(new ChangePasswordArgsObjectDescriptor_Token_Property(typeMap));
        LoadProperty(new ChangePasswordArgsObjectDescriptor_Password_Property(typeMap));
        LoadProperty(new ChangePasswordArgsObjectDescriptor_UserId_Property(typeMap));
        LoadProperty(new ChangePasswordArgsObjectDescriptor_Uuid_Property(typeMap));
        LoadProperty(new ChangePasswordArgsObjectDescriptor_EventProperties_Property(typeMap));
        LoadProperty(new ChangePasswordArgsObjectDescriptor_EventTags_Property(typeMap));
        LoadProperty(new ChangePasswordArgsObjectDescriptor_Log_Property(typeMap));
        LoadProperty(new ChangePasswordArgsObjectDescriptor_Context_Property(typeMap));
      }
    }
    /// <summary>
    /// This class describes Token properties of ChangePasswordArgs types.
    /// </summary>
	  public class ChangePasswordArgsObjectDescriptor_Token_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Token passes true as the last base argument, and so does Password. UserId and the
      /// inherited members pass false.
      /// </summary>
      public ChangePasswordArgsObjectDescriptor_Token_Property(IZTypeMap typeMap) : base(typeMap, "Token", "token", typeof(string), null, new HashSet<string>(), null, true)
      {
        this.IsSettable = true;
      }
      /// <summary>
      /// Reads the property straight off the cast instance. For example, passing a
      /// ChangeUsernameArgs throws NullReferenceException with the message "… is not a
      /// ChangePasswordArgs".
      /// </summary>
      public override object GetValue(object o)
      {
        // A null o fails inside o.GetType() while the message is being built. It still surfaces as
        // NullReferenceException, but without the formatted text.
        return (o as ChangePasswordArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangePasswordArgs", o.GetType()))).Token;
      }
      /// <summary>
      /// (string)val accepts null and any string. A non-string value, such as a boxed int, passes
      /// the check on o and then throws InvalidCastException at the cast.
      /// </summary>
      public override void SetValue(object o, object val)
      {
        (o as ChangePasswordArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangePasswordArgs", o.GetType()))).Token = (string)val;
      }
    }
    /// <summary>
    /// This class describes Password properties of ChangePasswordArgs types.
    /// </summary>
	  public class ChangePasswordArgsObjectDescriptor_Password_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Configured exactly like Token: string-typed, settable, and with the same true final flag.
      /// </summary>
      public ChangePasswordArgsObjectDescriptor_Password_Property(IZTypeMap typeMap) : base(typeMap, "Password", "password", typeof(string), null, new HashSet<string>(), null, true)
      {
        this.IsSettable = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangePasswordArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangePasswordArgs", o.GetType()))).Password;
      }
      public override void SetValue(object o, object val)
      {
        (o as ChangePasswordArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangePasswordArgs", o.GetType()))).Password = (string)val;
      }
    }
    /// <summary>
    /// This class describes UserId properties of ChangePasswordArgs types.
    /// </summary>
	  public class ChangePasswordArgsObjectDescriptor_UserId_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Same shape as Token except that the final base argument is false. It is still settable
      /// through SetValue below.
      /// </summary>
      public ChangePasswordArgsObjectDescriptor_UserId_Property(IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new HashSet<string>(), null, false)
      {
        this.IsSettable = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangePasswordArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangePasswordArgs", o.GetType()))).UserId;
      }
      public override void SetValue(object o, object val)
      {
        (o as ChangePasswordArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangePasswordArgs", o.GetType()))).UserId = (string)val;
      }
    }
    /// <summary>
    /// This class describes Uuid properties of ChangePasswordArgs types.
    /// </summary>
	  public class ChangePasswordArgsObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Input-ignored, output-ignored and inherited, with no SetValue override in this class, so
      /// this descriptor only supplies a reader for Uuid.
      /// </summary>
      public ChangePasswordArgsObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangePasswordArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangePasswordArgs", o.GetType()))).Uuid;
      }
    }
    /// <summary>
    /// This class describes EventProperties properties of ChangePasswordArgs types.
    /// </summary>
	  public class ChangePasswordArgsObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Typed as Dictionary&lt;string, object&gt; and read-only here, with the same three flags as
      /// Uuid.
      /// </summary>
      public ChangePasswordArgsObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangePasswordArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangePasswordArgs", o.GetType()))).EventProperties;
      }
    }
    /// <summary>
    /// This class describes EventTags properties of ChangePasswordArgs types.
    /// </summary>
	  public class ChangePasswordArgsObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Also a Dictionary&lt;string, object&gt;, carrying the same ignored and inherited flags as
      /// EventProperties.
      /// </summary>
      public ChangePasswordArgsObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangePasswordArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangePasswordArgs", o.GetType()))).EventTags;
      }
    }
    /// <summary>
    /// This class describes Log properties of ChangePasswordArgs types.
    /// </summary>
	  public class ChangePasswordArgsObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Typed as IZLogger. It is exposed only through GetValue, like the other inherited, ignored
      /// members.
      /// </summary>
      public ChangePasswordArgsObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangePasswordArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangePasswordArgs", o.GetType()))).Log;
      }
    }
    /// <summary>
    /// This class describes Context properties of ChangePasswordArgs types.
    /// </summary>
	  public class ChangePasswordArgsObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// This is the only inherited member here that sets IsSettable and overrides SetValue, even
      /// though it is ignored for both input and output.
      /// </summary>
      public ChangePasswordArgsObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsSettable = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as ChangePasswordArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangePasswordArgs", o.GetType()))).Context;
      }
      /// <summary>
      /// Uses as rather than a cast, so a value that is not an IZContext is stored as null instead
      /// of throwing. With val = "x", Context becomes null.
      /// </summary>
      public override void SetValue(object o, object val)
      {
        (o as ChangePasswordArgs ?? throw new NullReferenceException(string.Format("{0} is not a ChangePasswordArgs", o.GetType()))).Context = val as IZContext;
      }
    }
  }
}
