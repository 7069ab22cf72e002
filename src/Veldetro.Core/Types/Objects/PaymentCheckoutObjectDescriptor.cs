/*
 * Registers PaymentCheckout with the type map under "PaymentCheckout" and "PaymentCheckoutInput".
 * Its constructor builds sixteen property descriptors and one method descriptor against the same
 * type map. Each property descriptor reads one PaymentCheckout member through GetValue and, where
 * IsSettable is set, writes it through SetValue. Every accessor casts its argument to
 * PaymentCheckout first and throws a NullReferenceException naming the actual type when that
 * fails. Flags in each descriptor's constructor mark members as settable, inherited, observable or
 * ignored for input and output.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Meta;
using Veldetro.Core.Payments;
using Veldetro.Core.Users;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Its second base name, "PaymentCheckoutInput", differs from the first, while
    /// PacketSendStrategyObjectDescriptor repeats one name; the two descriptors also differ in the
    /// second boolean passed to the base.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Each member descriptor is created with the typeMap given here and handed to LoadProperty
        /// in the order written, with LoadMethod called last.
        /// </summary>
        public PaymentCheckoutObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "PaymentCheckout", "PaymentCheckoutInput", typeof(PaymentCheckout), false, false, 0)
        {
            LoadProperty(new PaymentCheckoutObjectDescriptor_Status_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_Customer_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_CustomerId_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_ClientReferenceId_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_IpAddress_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_IpAddressId_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_UserId_Property(typeMap));
            // User and UserId are loaded as separate properties, so each is read or written on its
            // own through its own descriptor.
            LoadProperty(new PaymentCheckoutObjectDescriptor_User_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new PaymentCheckoutObjectDescriptor_Context_Property(typeMap));
            // GetUser is the only method descriptor loaded; all sixteen other calls register
            // properties.
            LoadMethod(new PaymentCheckoutObjectDescriptor_GetUser_Method(typeMap));
        }
    }

    /// <summary>
    /// Status is one of six members, with Customer, CustomerId, ClientReferenceId, IpAddress and
    /// IpAddressId, that set IsSettable but not IsInherited.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_Status_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_Status_Property(IZTypeMap typeMap)
            : base(typeMap, "Status", "status", typeof(String), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).Status;
        }

        /// <summary>
        /// (String)val accepts null, which clears Status, and throws InvalidCastException for a
        /// non-string value after o has been checked.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).Status = (String)val;
        }
    }

    /// <summary>
    /// Object-typed member of type PaymentCustomer that is settable and, unlike OctaveSpan's
    /// ScorePart, not flagged ignored for input or output; it passes true as the trailing base
    /// argument.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_Customer_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_Customer_Property(IZTypeMap typeMap)
            : base(typeMap, "Customer", "customer", typeof(PaymentCustomer), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).Customer;
        }

        /// <summary>
        /// A value that is not a PaymentCustomer, null included, is stored as null instead of
        /// raising an exception.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).Customer = val as PaymentCustomer;
        }
    }

    /// <summary>
    /// String counterpart of Customer with the same flags and trailing true.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_CustomerId_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_CustomerId_Property(IZTypeMap typeMap)
            : base(typeMap, "CustomerId", "customerId", typeof(String), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).CustomerId;
        }

        public override void SetValue(object o, object val)
        {
            (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).CustomerId = (String)val;
        }
    }

    /// <summary>
    /// Settable String with the trailing true shared by every member from Customer through
    /// IpAddressId.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_ClientReferenceId_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_ClientReferenceId_Property(IZTypeMap typeMap)
            : base(typeMap, "ClientReferenceId", "clientReferenceId", typeof(String), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).ClientReferenceId;
        }

        public override void SetValue(object o, object val)
        {
            (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).ClientReferenceId = (String)val;
        }
    }

    /// <summary>
    /// Typed as IpAddress; settable and left without ignore flags, like Customer.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_IpAddress_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_IpAddress_Property(IZTypeMap typeMap)
            : base(typeMap, "IpAddress", "ipAddress", typeof(IpAddress), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).IpAddress;
        }

        /// <summary>
        /// The as-cast turns any value that is not an IpAddress into null and stores it.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).IpAddress = val as IpAddress;
        }
    }

    /// <summary>
    /// String id paired with IpAddress, with the same flags and trailing true.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_IpAddressId_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_IpAddressId_Property(IZTypeMap typeMap)
            : base(typeMap, "IpAddressId", "ipAddressId", typeof(String), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).IpAddressId;
        }

        public override void SetValue(object o, object val)
        {
            (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).IpAddressId = (String)val;
        }
    }

    /// <summary>
    /// The only member in this document that sets IsObservable; it is also settable, inherited and
    /// tagged with a set containing "Full".
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_UserId_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_UserId_Property(IZTypeMap typeMap)
            : base(typeMap, "UserId", "userId", typeof(String), null, new HashSet<string>() { "Full" }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).UserId;
        }

        public override void SetValue(object o, object val)
        {
            (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).UserId = (String)val;
        }
    }

    /// <summary>
    /// Typed as TuneUser and tagged "Full" like UserId; unlike OctaveSpan's ScorePart it is not
    /// flagged ignored for input or output.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_User_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_User_Property(IZTypeMap typeMap)
            : base(typeMap, "User", "user", typeof(TuneUser), null, new HashSet<string>() { "Full" }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).User;
        }

        /// <summary>
        /// A value that is not a TuneUser is stored as null through the as-cast.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).User = val as TuneUser;
        }
    }

    /// <summary>
    /// Here Id is a String with a null default, where OctaveSpan's Id is an Int64 defaulting to 0.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_Id_Property(IZTypeMap typeMap)
            : base(typeMap, "Id", "id", typeof(String), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).Id;
        }

        /// <summary>
        /// Because Id is a String, (String)val is a reference cast with no unboxing involved: null
        /// clears it and a boxed number throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).Id = (String)val;
        }
    }

    /// <summary>
    /// Getter-only String ignored for input and output; among such PaymentCheckout members
    /// described here, it is the only one that passes true as the trailing base argument.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_KeyId_Property(IZTypeMap typeMap)
            : base(typeMap, "KeyId", "keyId", typeof(String), null, new HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).KeyId;
        }
    }

    /// <summary>
    /// ItemId is a String here with a null default, where OctaveSpan declares it as Int64 with 0;
    /// it is getter-only and ignored for input and output.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_ItemId_Property(IZTypeMap typeMap)
            : base(typeMap, "ItemId", "itemId", typeof(String), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).ItemId;
        }
    }

    /// <summary>
    /// Getter-only String with a null default, inherited and ignored for input and output.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_Uuid_Property(IZTypeMap typeMap)
            : base(typeMap, "Uuid", "uuid", typeof(String), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).Uuid;
        }
    }

    /// <summary>
    /// Declared as Dictionary&lt;string, Object&gt;, the same type OctaveSpan's EventProperties
    /// descriptor uses, and getter-only.
    /// </summary>
    public class PaymentCheckoutObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public PaymentCheckoutObjectDescriptor_EventProperties_Property(IZTypeMap typeMap)
            : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, Object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        /// <summary>
        /// Throws NullReferenceException for an o that is not a PaymentCheckout, and o.GetType()
        /// throws one itself when o is null.
        /// </summary>
        public override object GetValue(object o)
        {
            return (o as PaymentCheckout ?? throw new NullReferenceException(String.Format("{0} is not a PaymentCheckout", o.GetType()))).EventProperties;
        }
    }

}
