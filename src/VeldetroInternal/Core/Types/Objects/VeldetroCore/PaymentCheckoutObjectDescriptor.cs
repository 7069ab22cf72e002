/*
 * Exposes members of PaymentCheckout to the IZ type map, with one descriptor class per member.
 * Each class passes the member's name, camel-case name and CLR type to its base constructor, then
 * casts the target object to PaymentCheckout before reading or writing that member. EventTags, Log
 * and Context are flagged as inherited and as ignored for input and output, and of these only
 * Context can be written. GetUser is described as a query with no parameters.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;
using Veldetro.Core.Payments;
using Veldetro.Core.Users;
namespace Veldetro.Core.Types.Objects
{
  public class PaymentCheckoutObjectDescriptor_EventTags_Property: ZPropertyDescriptor
  {
    public PaymentCheckoutObjectDescriptor_EventTags_Property(IZTypeMap typeMap): base(typeMap, "EventTags", "eventTags", typeof(Dictionary<String, Object>), null, new HashSet<string> { }, null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    /// <summary>
    /// The as cast turns an object of any other type into null, so the ?? throws a
    /// NullReferenceException that names the actual runtime type. When o itself is null, the
    /// o.GetType() call inside the message throws a NullReferenceException before the custom one is
    /// built.
    /// </summary>
    public override object GetValue(object o)
      => (o as PaymentCheckout ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentCheckout"))
        .EventTags;
  }

  public class PaymentCheckoutObjectDescriptor_Log_Property: ZPropertyDescriptor
  {
    public PaymentCheckoutObjectDescriptor_Log_Property(IZTypeMap typeMap): base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string> { }, null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public override object GetValue(object o)
      => (o as PaymentCheckout ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentCheckout"))
        .Log;
  }

  public class PaymentCheckoutObjectDescriptor_Context_Property: ZPropertyDescriptor
  {
    public PaymentCheckoutObjectDescriptor_Context_Property(IZTypeMap typeMap): base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string> { }, null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o)
      => (o as PaymentCheckout ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentCheckout"))
        .Context;
  /// <summary>
  /// Casting with as IZContext stores null for any value that is not an IZContext, so a mismatched
  /// argument clears Context instead of failing.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentCheckout ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentCheckout"))
        .Context)= val as IZContext;
  }

  public class PaymentCheckoutObjectDescriptor_GetUser_Method: ZMethodDescriptor
  {
    public PaymentCheckoutObjectDescriptor_GetUser_Method(IZTypeMap typeMap): base(typeMap, "GetUser", ApiExecutionType.Query, new List<ZParameterDescriptor> { }, typeof(IZResult<TuneUser>), new HashSet<string> { "Full" }, null, false)
    { }

    /// <summary>
    /// Both context and args are ignored here. The call goes straight to PaymentCheckout.GetUser,
    /// and its IZResult&lt;TuneUser&gt; is returned as an object without being inspected.
    /// </summary>
    public override object Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args)
      => (o as PaymentCheckout ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentCheckout"))
      .GetUser();
  }
}
