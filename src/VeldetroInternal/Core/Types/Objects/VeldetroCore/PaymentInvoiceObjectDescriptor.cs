/*
 * Describes PaymentInvoice to the IZ type map under the name PaymentInvoice, with
 * PaymentInvoiceInput given as the input name. The object descriptor's constructor builds one
 * property descriptor per member, all sharing one type map, and registers each through
 * LoadProperty. Every property class casts the target to PaymentInvoice before reading or writing
 * its single member. Status, Total, Customer, CustomerId, Subscription, SubscriptionId and Id can
 * be written. KeyId, ItemId, Uuid, EventProperties, EventTags and Log only have getters and are
 * flagged as ignored for input and output. Context is ignored for input and output but can still
 * be written.
 */
using System;
using IZ.Core.Api.Types;
using IZ.Core.Api;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;
using System.Collections.Generic;
using Veldetro.Core.Payments;
namespace Veldetro.Core.Types.Objects
{
  public class PaymentInvoiceObjectDescriptor: ZObjectDescriptor
  {
    /// <summary>
    /// Members are listed one by one, so a PaymentInvoice member without a LoadProperty call here
    /// gets no descriptor from this constructor. Fourteen properties are registered, and no
    /// methods.
    /// </summary>
    public PaymentInvoiceObjectDescriptor(IZTypeMap typeMap): base(typeMap, "PaymentInvoice", "PaymentInvoiceInput", typeof(PaymentInvoice), false, false, 0)
    {
      LoadProperty(new PaymentInvoiceObjectDescriptor_Status_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_Total_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_Customer_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_CustomerId_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_Subscription_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_SubscriptionId_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_Id_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_KeyId_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_ItemId_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_Uuid_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_EventProperties_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_EventTags_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_Log_Property(typeMap));
      LoadProperty(new PaymentInvoiceObjectDescriptor_Context_Property(typeMap));
    }
  }

  public class PaymentInvoiceObjectDescriptor_Status_Property: ZPropertyDescriptor
  {
    public PaymentInvoiceObjectDescriptor_Status_Property(IZTypeMap typeMap): base(typeMap, "Status", "status", typeof(String), null, new HashSet<string> { }, null, false)
    {
      IsSettable = true;
    }

    /// <summary>
    /// The cast throws a NullReferenceException whose message names the runtime type of a
    /// non-invoice target. For a null target, o.GetType() in the message throws first.
    /// </summary>
    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Status;
  /// <summary>
  /// The (String) cast lets null through and stores it. A value of any other type, such as a boxed
  /// int, throws InvalidCastException instead.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Status)= (String)val;
  }

  public class PaymentInvoiceObjectDescriptor_Total_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// The default passed here is 0, whereas the string members pass null.
    /// </summary>
    public PaymentInvoiceObjectDescriptor_Total_Property(IZTypeMap typeMap): base(typeMap, "Total", "total", typeof(long), 0, new HashSet<string> { }, null, false)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Total;
  /// <summary>
  /// (long)val is an unboxing cast, so val must be a boxed long exactly. Null throws
  /// NullReferenceException, and a boxed int such as 5 throws InvalidCastException rather than
  /// widening to 5L.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Total)= (long)val;
  }

  public class PaymentInvoiceObjectDescriptor_Customer_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// The last constructor argument is true here and for CustomerId, Subscription, SubscriptionId
    /// and KeyId, but false for Status, Total, Id and the remaining members.
    /// </summary>
    public PaymentInvoiceObjectDescriptor_Customer_Property(IZTypeMap typeMap): base(typeMap, "Customer", "customer", typeof(PaymentCustomer), null, new HashSet<string> { }, null, true)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Customer;
  /// <summary>
  /// Casting with as PaymentCustomer turns a value of any other type into null, so a mismatched
  /// argument clears Customer instead of failing. The (String) cast on CustomerId throws in the
  /// same case.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Customer)= val as PaymentCustomer;
  }

  public class PaymentInvoiceObjectDescriptor_CustomerId_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// CustomerId is written independently of Customer. Setting one through these descriptors
    /// leaves the other as it was.
    /// </summary>
    public PaymentInvoiceObjectDescriptor_CustomerId_Property(IZTypeMap typeMap): base(typeMap, "CustomerId", "customerId", typeof(String), null, new HashSet<string> { }, null, true)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .CustomerId;
  /// <summary>
  /// A null val is stored as is. A non-string val throws InvalidCastException.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .CustomerId)= (String)val;
  }

  public class PaymentInvoiceObjectDescriptor_Subscription_Property: ZPropertyDescriptor
  {
    public PaymentInvoiceObjectDescriptor_Subscription_Property(IZTypeMap typeMap): base(typeMap, "Subscription", "subscription", typeof(PaymentSubscription), null, new HashSet<string> { }, null, true)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Subscription;
  /// <summary>
  /// Casting with as PaymentSubscription stores null for anything that is not a
  /// PaymentSubscription, so a wrong value silently clears Subscription.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Subscription)= val as PaymentSubscription;
  }

  public class PaymentInvoiceObjectDescriptor_SubscriptionId_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// Like CustomerId, SubscriptionId is set independently of the Subscription object, so nothing
    /// here keeps the two consistent.
    /// </summary>
    public PaymentInvoiceObjectDescriptor_SubscriptionId_Property(IZTypeMap typeMap): base(typeMap, "SubscriptionId", "subscriptionId", typeof(String), null, new HashSet<string> { }, null, true)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .SubscriptionId;
  public override void SetValue(object o, object val)
    => ((o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .SubscriptionId)= (String)val;
  }

  public class PaymentInvoiceObjectDescriptor_Id_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// Id is both settable and flagged inherited. Among the inherited members, it is the only one
    /// that is not ignored for input and output.
    /// </summary>
    public PaymentInvoiceObjectDescriptor_Id_Property(IZTypeMap typeMap): base(typeMap, "Id", "id", typeof(String), null, new HashSet<string> { }, null, false)
    {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Id;
  public override void SetValue(object o, object val)
    => ((o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Id)= (String)val;
  }

  public class PaymentInvoiceObjectDescriptor_KeyId_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// No SetValue override is given, so this descriptor only reads KeyId. It is also flagged as
    /// ignored for input and output.
    /// </summary>
    public PaymentInvoiceObjectDescriptor_KeyId_Property(IZTypeMap typeMap): base(typeMap, "KeyId", "keyId", typeof(String), null, new HashSet<string> { }, null, true)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .KeyId;
  }

  public class PaymentInvoiceObjectDescriptor_ItemId_Property: ZPropertyDescriptor
  {
    public PaymentInvoiceObjectDescriptor_ItemId_Property(IZTypeMap typeMap): base(typeMap, "ItemId", "itemId", typeof(String), null, new HashSet<string> { }, null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    /// <summary>
    /// ItemId is returned unchanged. Like KeyId and Uuid, it has a getter only.
    /// </summary>
    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .ItemId;
  }

  public class PaymentInvoiceObjectDescriptor_Uuid_Property: ZPropertyDescriptor
  {
    public PaymentInvoiceObjectDescriptor_Uuid_Property(IZTypeMap typeMap): base(typeMap, "Uuid", "uuid", typeof(String), null, new HashSet<string> { }, null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Uuid;
  }

  public class PaymentInvoiceObjectDescriptor_EventProperties_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// The dictionary is handed back as the same reference held by the invoice. This getter makes
    /// no copy, so callers that change it change the invoice's EventProperties.
    /// </summary>
    public PaymentInvoiceObjectDescriptor_EventProperties_Property(IZTypeMap typeMap): base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<String, Object>), null, new HashSet<string> { }, null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .EventProperties;
  }

  public class PaymentInvoiceObjectDescriptor_EventTags_Property: ZPropertyDescriptor
  {
    public PaymentInvoiceObjectDescriptor_EventTags_Property(IZTypeMap typeMap): base(typeMap, "EventTags", "eventTags", typeof(Dictionary<String, Object>), null, new HashSet<string> { }, null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .EventTags;
  }

  public class PaymentInvoiceObjectDescriptor_Log_Property: ZPropertyDescriptor
  {
    public PaymentInvoiceObjectDescriptor_Log_Property(IZTypeMap typeMap): base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string> { }, null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    /// <summary>
    /// The logger is read only. It is flagged inherited and kept out of input and output like the
    /// other infrastructure members.
    /// </summary>
    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Log;
  }

  public class PaymentInvoiceObjectDescriptor_Context_Property: ZPropertyDescriptor
  {
    public PaymentInvoiceObjectDescriptor_Context_Property(IZTypeMap typeMap): base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string> { }, null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o)
      => (o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Context;
  /// <summary>
  /// Casting with as IZContext turns a non-context value into null, so Context is cleared instead
  /// of an exception being raised.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentInvoice ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentInvoice"))
        .Context)= val as IZContext;
  }

}
