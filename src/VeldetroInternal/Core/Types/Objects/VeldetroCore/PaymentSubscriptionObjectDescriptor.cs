/*
 * Describes PaymentSubscription to the IZ type map under the name PaymentSubscription, with
 * PaymentSubscriptionInput as the input name. The constructor registers twenty-seven property
 * descriptors and then three method descriptors, all created with the same type map. Each property
 * class casts the target object to PaymentSubscription before touching its single member. The
 * setters fail in different ways depending on the member's type. Reference-typed members use as
 * and fall back to null. String members use a cast that admits null. Value-typed members unbox and
 * throw on null or on any other boxed type. TrialStart is a DateTime?, so it accepts null where
 * StartDate does not.
 */
using System;
using IZ.Core.Api.Types;
using IZ.Core.Api;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;
using Veldetro.Core.Payments;
using Veldetro.Core.Users;
using System.Collections.Generic;
namespace Veldetro.Core.Types.Objects
{
  public class PaymentSubscriptionObjectDescriptor: ZObjectDescriptor
  {
    /// <summary>
    /// Properties are loaded first and then GetCheckout, GetInvoices and GetUser through
    /// LoadMethod. Checkout, Invoices and User therefore appear both as properties and alongside
    /// methods with matching Get names.
    /// </summary>
    public PaymentSubscriptionObjectDescriptor(IZTypeMap typeMap): base(typeMap, "PaymentSubscription", "PaymentSubscriptionInput", typeof(PaymentSubscription), false, false, 0)
    {
      LoadProperty(new PaymentSubscriptionObjectDescriptor_Id_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_PriceId_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_ProductName_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_Customer_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_CustomerId_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_Status_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_Currency_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_BasePriceUsd_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_StartDate_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_TrialStart_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_TrialEnd_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_CancelAt_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_CanceledAt_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_EndedAt_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_NextPendingInvoiceItemInvoice_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_Checkout_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_CheckoutId_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_Invoices_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_UserId_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_User_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_KeyId_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_ItemId_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_Uuid_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_EventProperties_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_EventTags_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_Log_Property(typeMap));
      LoadProperty(new PaymentSubscriptionObjectDescriptor_Context_Property(typeMap));
      LoadMethod(new PaymentSubscriptionObjectDescriptor_GetCheckout_Method(typeMap));
      LoadMethod(new PaymentSubscriptionObjectDescriptor_GetInvoices_Method(typeMap));
      LoadMethod(new PaymentSubscriptionObjectDescriptor_GetUser_Method(typeMap));
    }
  }

  public class PaymentSubscriptionObjectDescriptor_Id_Property: ZPropertyDescriptor
  {
    public PaymentSubscriptionObjectDescriptor_Id_Property(IZTypeMap typeMap): base(typeMap, "Id", "id", typeof(String), null, new HashSet<string> { }, null, false)
    {
      IsSettable = true;
      IsInherited = true;
    }

    /// <summary>
    /// A target that is not a PaymentSubscription makes the as cast yield null, so ?? throws a
    /// NullReferenceException with its runtime type. A null target throws earlier, from
    /// o.GetType().
    /// </summary>
    public override object GetValue(object o)
      => (o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .Id;
  public override void SetValue(object o, object val)
    => ((o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .Id)= (String)val;
  }

  public class PaymentSubscriptionObjectDescriptor_PriceId_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// PriceId is a plain settable string with a null default. No check here ties it to ProductName
    /// or BasePriceUsd.
    /// </summary>
    public PaymentSubscriptionObjectDescriptor_PriceId_Property(IZTypeMap typeMap): base(typeMap, "PriceId", "priceId", typeof(String), null, new HashSet<string> { }, null, false)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .PriceId;
  public override void SetValue(object o, object val)
    => ((o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .PriceId)= (String)val;
  }

  public class PaymentSubscriptionObjectDescriptor_ProductName_Property: ZPropertyDescriptor
  {
    public PaymentSubscriptionObjectDescriptor_ProductName_Property(IZTypeMap typeMap): base(typeMap, "ProductName", "productName", typeof(String), null, new HashSet<string> { }, null, false)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .ProductName;
  public override void SetValue(object o, object val)
    => ((o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .ProductName)= (String)val;
  }

  public class PaymentSubscriptionObjectDescriptor_Customer_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// The last constructor argument is false here, whereas the Customer descriptor for
    /// PaymentInvoice passes true.
    /// </summary>
    public PaymentSubscriptionObjectDescriptor_Customer_Property(IZTypeMap typeMap): base(typeMap, "Customer", "customer", typeof(PaymentCustomer), null, new HashSet<string> { }, null, false)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .Customer;
  /// <summary>
  /// Casting with as PaymentCustomer stores null for any other type, so a mismatched value clears
  /// Customer rather than throwing.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .Customer)= val as PaymentCustomer;
  }

  public class PaymentSubscriptionObjectDescriptor_CustomerId_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// CustomerId and Customer are set separately. Writing one through these descriptors does not
    /// update the other.
    /// </summary>
    public PaymentSubscriptionObjectDescriptor_CustomerId_Property(IZTypeMap typeMap): base(typeMap, "CustomerId", "customerId", typeof(String), null, new HashSet<string> { }, null, false)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .CustomerId;
  public override void SetValue(object o, object val)
    => ((o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .CustomerId)= (String)val;
  }

  public class PaymentSubscriptionObjectDescriptor_Status_Property: ZPropertyDescriptor
  {
    public PaymentSubscriptionObjectDescriptor_Status_Property(IZTypeMap typeMap): base(typeMap, "Status", "status", typeof(String), null, new HashSet<string> { }, null, false)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .Status;
  /// <summary>
  /// Status accepts any string or null. No value is checked against a set of allowed states here.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .Status)= (String)val;
  }

  public class PaymentSubscriptionObjectDescriptor_Currency_Property: ZPropertyDescriptor
  {
    public PaymentSubscriptionObjectDescriptor_Currency_Property(IZTypeMap typeMap): base(typeMap, "Currency", "currency", typeof(String), null, new HashSet<string> { }, null, false)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .Currency;
  /// <summary>
  /// Currency is stored exactly as given, with no format or case check. For example, null, "usd"
  /// and "USD" all pass.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .Currency)= (String)val;
  }

  public class PaymentSubscriptionObjectDescriptor_BasePriceUsd_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// The property is typed uint with a default of 0, which rules out negative prices at the type
    /// level.
    /// </summary>
    public PaymentSubscriptionObjectDescriptor_BasePriceUsd_Property(IZTypeMap typeMap): base(typeMap, "BasePriceUsd", "basePriceUsd", typeof(uint), 0, new HashSet<string> { }, null, false)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .BasePriceUsd;
  /// <summary>
  /// (uint)val unboxes, so val must be a boxed uint exactly. A boxed int 1000 or a long 1000 throws
  /// InvalidCastException, and null throws NullReferenceException. Numeric input must therefore be
  /// converted to uint before this setter is called.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .BasePriceUsd)= (uint)val;
  }

  public class PaymentSubscriptionObjectDescriptor_StartDate_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// StartDate is a non-nullable DateTime, although null is passed as its default.
    /// </summary>
    public PaymentSubscriptionObjectDescriptor_StartDate_Property(IZTypeMap typeMap): base(typeMap, "StartDate", "startDate", typeof(DateTime), null, new HashSet<string> { }, null, false)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .StartDate;
  /// <summary>
  /// Unboxing to DateTime throws NullReferenceException on null and InvalidCastException on any
  /// other boxed type, so StartDate can never be cleared through this setter.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .StartDate)= (DateTime)val;
  }

  public class PaymentSubscriptionObjectDescriptor_TrialStart_Property: ZPropertyDescriptor
  {
    /// <summary>
    /// DateTime? lets the trial start be absent, and the last constructor argument is true here,
    /// unlike StartDate.
    /// </summary>
    public PaymentSubscriptionObjectDescriptor_TrialStart_Property(IZTypeMap typeMap): base(typeMap, "TrialStart", "trialStart", typeof(DateTime?), null, new HashSet<string> { }, null, true)
    {
      IsSettable = true;
    }

    public override object GetValue(object o)
      => (o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .TrialStart;
  /// <summary>
  /// Casting with as DateTime? turns null, and any value that is not a DateTime such as a string,
  /// into null. A mismatched value therefore clears TrialStart instead of failing the way
  /// StartDate's setter does.
  /// </summary>
  public override void SetValue(object o, object val)
    => ((o as PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription"))
        .TrialStart)= val as DateTime?;
  }

}
