/*
 * Gives the IZ API layer typed access to the members of a
 * Veldetro.Core.Payments.PaymentSubscription. Each property descriptor class passes its base a
 * member name, a camel-case name, the CLR type and a tag set. It then reads the member through
 * GetValue and, where it sets IsSettable, writes it through SetValue. The three method descriptors
 * register parameterless Query operations whose Invoke calls straight into the subscription. Every
 * accessor first converts its untyped target with an `as` cast, so all of them fail the same way
 * on a wrong or null target; writes differ only in how they convert the incoming value.
 */
using System;
using System.Collections.Generic;

using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;

namespace Veldetro.Core.Types.Objects
{
    #region Property Descriptors
    /// <summary>
    /// This is the pattern shared by the five nullable DateTime descriptors that follow: an empty
    /// tag set, true as the last base argument, and both read and write enabled.
    /// </summary>
    public class PaymentSubscriptionObjectDescriptor_TrialEnd_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_TrialEnd_Property(IZTypeMap typeMap) : base(typeMap, "TrialEnd", "trialEnd", typeof(System.Nullable<DateTime>), null, new HashSet<string>(), null, true) { IsSettable = true; }
        /// <summary>
        /// A target that is not a PaymentSubscription makes the `as` cast yield null and the throw
        /// expression fire. A null target also ends in NullReferenceException, but it comes from
        /// calling GetType on null while the message is being built, so the message text is never
        /// produced.
        /// </summary>
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).TrialEnd; }
        /// <summary>
        /// `as Nullable&lt;DateTime&gt;` unboxes a boxed DateTime but turns null or a value of any
        /// other type into null instead of throwing. For example, passing a date string clears
        /// TrialEnd rather than failing.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).TrialEnd = val as System.Nullable<DateTime>; }
    }
    public class PaymentSubscriptionObjectDescriptor_CancelAt_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_CancelAt_Property(IZTypeMap typeMap) : base(typeMap, "CancelAt", "cancelAt", typeof(System.Nullable<DateTime>), null, new HashSet<string>(), null, true) { IsSettable = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).CancelAt; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).CancelAt = val as System.Nullable<DateTime>; }
    }
    public class PaymentSubscriptionObjectDescriptor_CanceledAt_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_CanceledAt_Property(IZTypeMap typeMap) : base(typeMap, "CanceledAt", "canceledAt", typeof(System.Nullable<DateTime>), null, new HashSet<string>(), null, true) { IsSettable = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).CanceledAt; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).CanceledAt = val as System.Nullable<DateTime>; }
    }
    public class PaymentSubscriptionObjectDescriptor_EndedAt_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_EndedAt_Property(IZTypeMap typeMap) : base(typeMap, "EndedAt", "endedAt", typeof(System.Nullable<DateTime>), null, new HashSet<string>(), null, true) { IsSettable = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).EndedAt; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).EndedAt = val as System.Nullable<DateTime>; }
    }
    /// <summary>
    /// This has the same shape as TrialEnd; only the name pair and the member it reads and writes
    /// differ.
    /// </summary>
    public class PaymentSubscriptionObjectDescriptor_NextPendingInvoiceItemInvoice_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_NextPendingInvoiceItemInvoice_Property(IZTypeMap typeMap) : base(typeMap, "NextPendingInvoiceItemInvoice", "nextPendingInvoiceItemInvoice", typeof(System.Nullable<DateTime>), null, new HashSet<string>(), null, true) { IsSettable = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).NextPendingInvoiceItemInvoice; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).NextPendingInvoiceItemInvoice = val as System.Nullable<DateTime>; }
    }
    /// <summary>
    /// Checkout passes a tag set holding one null entry, the same set GetCheckout uses below.
    /// Invoices, UserId, User, GetInvoices and GetUser use the set { "Full" }, and the remaining
    /// members use an empty set.
    /// </summary>
    public class PaymentSubscriptionObjectDescriptor_Checkout_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_Checkout_Property(IZTypeMap typeMap) : base(typeMap, "Checkout", "checkout", typeof(Veldetro.Core.Payments.PaymentCheckout), null, new HashSet<string> { null }, null, false) { IsSettable = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).Checkout; }
        /// <summary>
        /// A value that is not a PaymentCheckout becomes null through `as`, so the wrong type
        /// silently clears the reference instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).Checkout = val as Veldetro.Core.Payments.PaymentCheckout; }
    }
    public class PaymentSubscriptionObjectDescriptor_CheckoutId_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_CheckoutId_Property(IZTypeMap typeMap) : base(typeMap, "CheckoutId", "checkoutId", typeof(System.String), null, new HashSet<string>(), null, false) { IsSettable = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).CheckoutId; }
        /// <summary>
        /// This hard cast behaves differently from the `as` casts above: null is stored as null,
        /// but a non-string value such as a boxed int throws InvalidCastException instead of
        /// clearing CheckoutId.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).CheckoutId = (System.String)val; }
    }
    public class PaymentSubscriptionObjectDescriptor_Invoices_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The declared type is List&lt;PaymentInvoice&gt;, while GetInvoices below declares
        /// IZResult&lt;PaymentInvoice[]&gt;. SetValue accepts only a List, so an array assigned
        /// through it is stored as null.
        /// </summary>
        public PaymentSubscriptionObjectDescriptor_Invoices_Property(IZTypeMap typeMap) : base(typeMap, "Invoices", "invoices", typeof(System.Collections.Generic.List<Veldetro.Core.Payments.PaymentInvoice>), null, new HashSet<string> { "Full" }, null, false) { IsSettable = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).Invoices; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).Invoices = val as System.Collections.Generic.List<Veldetro.Core.Payments.PaymentInvoice>; }
    }
    public class PaymentSubscriptionObjectDescriptor_UserId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// UserId is the only descriptor here that also sets IsObservable; it and User both add
        /// IsInherited to IsSettable.
        /// </summary>
        public PaymentSubscriptionObjectDescriptor_UserId_Property(IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(System.String), null, new HashSet<string> { "Full" }, null, false) { IsSettable = true; IsInherited = true; IsObservable = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).UserId; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).UserId = (System.String)val; }
    }
    public class PaymentSubscriptionObjectDescriptor_User_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_User_Property(IZTypeMap typeMap) : base(typeMap, "User", "user", typeof(Veldetro.Core.Users.TuneUser), null, new HashSet<string> { "Full" }, null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).User; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).User = val as Veldetro.Core.Users.TuneUser; }
    }
    /// <summary>
    /// KeyId, ItemId, Uuid, EventProperties, EventTags and Log override only GetValue and set
    /// IsInputIgnored, IsOutputIgnored and IsInherited, leaving IsSettable unset. Of this group,
    /// only KeyId passes true as the last base argument.
    /// </summary>
    public class PaymentSubscriptionObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(System.String), null, new HashSet<string>(), null, true) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).KeyId; }
    }
    public class PaymentSubscriptionObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(System.String), null, new HashSet<string>(), null, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).ItemId; }
    }
    public class PaymentSubscriptionObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), null, new HashSet<string>(), null, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).Uuid; }
    }
    public class PaymentSubscriptionObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), null, new HashSet<string>(), null, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).EventProperties; }
    }
    public class PaymentSubscriptionObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), null, new HashSet<string>(), null, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).EventTags; }
    }
    public class PaymentSubscriptionObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>(), null, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).Log; }
    }
    public class PaymentSubscriptionObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Context is the one input-and-output-ignored member that still sets IsSettable and
        /// overrides SetValue. A value that is not an IZContext is stored as null.
        /// </summary>
        public PaymentSubscriptionObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>(), null, false) { IsInputIgnored = true; IsOutputIgnored = true; IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).Context; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).Context = val as IZ.Core.Contexts.IZContext; }
    }
    #endregion Property Descriptors
    #region Method Descriptors
    /// <summary>
    /// The base receives the method name, ApiExecutionType.Query, an empty parameter list, the
    /// declared IZResult return type, the tag set and false as the final argument.
    /// </summary>
    public class PaymentSubscriptionObjectDescriptor_GetCheckout_Method : ZMethodDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_GetCheckout_Method(IZTypeMap typeMap)
            : base(typeMap, "GetCheckout", ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Payments.PaymentCheckout>), new HashSet<string> { null }, null, false)
        { }
        /// <summary>
        /// Both context and args are ignored, which matches the empty parameter list above. The
        /// subscription's own GetCheckout result is returned as object without being inspected.
        /// </summary>
        public override object Invoke(IZContext context, object o, params object[] args) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).GetCheckout(); }
    }
    public class PaymentSubscriptionObjectDescriptor_GetInvoices_Method : ZMethodDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_GetInvoices_Method(IZTypeMap typeMap)
            : base(typeMap, "GetInvoices", ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Payments.PaymentInvoice[]>), new HashSet<string> { "Full" }, null, false)
        { }
        /// <summary>
        /// This carries the { "Full" } tag set, as the Invoices property does. Invoke forwards to
        /// GetInvoices with no arguments and returns its result as is.
        /// </summary>
        public override object Invoke(IZContext context, object o, params object[] args) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).GetInvoices(); }
    }
    public class PaymentSubscriptionObjectDescriptor_GetUser_Method : ZMethodDescriptor
    {
        public PaymentSubscriptionObjectDescriptor_GetUser_Method(IZTypeMap typeMap)
            : base(typeMap, "GetUser", ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Users.TuneUser>), new HashSet<string> { "Full" }, null, false)
        { }
        /// <summary>
        /// This forwards to GetUser the same way as GetCheckout; its declared result type TuneUser
        /// matches the type of the User property.
        /// </summary>
        public override object Invoke(IZContext context, object o, params object[] args) { return (o as Veldetro.Core.Payments.PaymentSubscription ?? throw new NullReferenceException($"{o.GetType()} is not a PaymentSubscription")).GetUser(); }
    }
    #endregion Method Descriptors
}
