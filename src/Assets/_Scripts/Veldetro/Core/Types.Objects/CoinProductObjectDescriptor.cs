/*
 * Describes CoinProduct to an IZTypeMap, exposing thirteen properties and two methods through
 * untyped accessors. The constructor registers the property descriptors with LoadProperty and then
 * the method descriptors with LoadMethod, all built from the same typeMap. Each GetValue, SetValue
 * and Invoke casts its object with as and throws NullReferenceException naming the runtime type
 * when it is not a CoinProduct. Downloads, Transactions and both methods carry a "Full" entry in
 * their string set, and both methods are query-type calls under an Admin policy. Title, CoinCost,
 * Downloads, Transactions, Id and Context are writable; the rest only have readers.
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
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Coins;
using Veldetro.Core.Files;
namespace Veldetro.Core.Types
{
  namespace Objects
  {
    /// <summary>
    /// This class describes CoinProduct objects and properties and methods thereof.
    /// </summary>
	  public class CoinProductObjectDescriptor : ZObjectDescriptor
    {
      /// <summary>
      /// Registers the type as CoinProduct with a second, Input-suffixed name. Both flags are false
      /// and the last argument is default.
      /// </summary>
      public CoinProductObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "CoinProduct", "CoinProductInput", typeof(CoinProduct), false, false, default)
      {
        // Properties are loaded first, in the order written.
        LoadProperty(new CoinProductObjectDescriptor_ProductCategory_Property(typeMap));
        LoadProperty(new CoinProductObjectDescriptor_Title_Property(typeMap));
        LoadProperty(new CoinProductObjectDescriptor_CoinCost_Property(typeMap));
        LoadProperty(new CoinProductObjectDescriptor_Downloads_Property(typeMap));
        LoadProperty(new CoinProductObjectDescriptor_Transactions_Property(typeMap));
        LoadProperty(new CoinProductObjectDescriptor_Id_Property(typeMap));
        LoadProperty(new CoinProductObjectDescriptor_KeyId_Property(typeMap));
        LoadProperty(new CoinProductObjectDescriptor_ItemId_Property(typeMap));
        LoadProperty(new CoinProductObjectDescriptor_Uuid_Property(typeMap));
        LoadProperty(new CoinProductObjectDescriptor_EventProperties_Property(typeMap));
        LoadProperty(new CoinProductObjectDescriptor_EventTags_Property(typeMap));
        LoadProperty(new CoinProductObjectDescriptor_Log_Property(typeMap));
        LoadProperty(new CoinProductObjectDescriptor_Context_Property(typeMap));
        // The two method descriptors are loaded after all properties. Each wraps a parameterless
        // instance method on CoinProduct.
        LoadMethod(new CoinProductObjectDescriptor_GetDownloads_Method(typeMap));
        LoadMethod(new CoinProductObjectDescriptor_GetTransactions_Method(typeMap));
      }
    }
    /// <summary>
    /// This class describes ProductCategory properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_ProductCategory_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// ProductCategory is ignored for input and output but, unlike Uuid or Log, is not marked
      /// inherited. It has no setter.
      /// </summary>
      public CoinProductObjectDescriptor_ProductCategory_Property(IZTypeMap typeMap) : base(typeMap, "ProductCategory", "productCategory", typeof(string), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
      }
      /// <summary>
      /// A non-CoinProduct o throws NullReferenceException with the formatted message. A null o
      /// throws from o.GetType() while the message is being built.
      /// </summary>
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).ProductCategory;
      }
    }
    /// <summary>
    /// This class describes Title properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_Title_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Title is a plain settable string with an empty string set and a false final flag.
      /// </summary>
      public CoinProductObjectDescriptor_Title_Property(IZTypeMap typeMap) : base(typeMap, "Title", "title", typeof(string), null, new HashSet<string>(), null, false)
      {
        this.IsSettable = true;
      }
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).Title;
      }
      /// <summary>
      /// Accepts null or a string. Any other type throws InvalidCastException at (string)val.
      /// </summary>
      public override void SetValue(object o, object val)
      {
        (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).Title = (string)val;
      }
    }
    /// <summary>
    /// This class describes CoinCost properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_CoinCost_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// CoinCost is typed ushort, and this is the only property in the file that passes a non-null
      /// value, 0, in the fifth base argument.
      /// </summary>
      public CoinProductObjectDescriptor_CoinCost_Property(IZTypeMap typeMap) : base(typeMap, "CoinCost", "coinCost", typeof(ushort), 0, new HashSet<string>(), null, false)
      {
        this.IsSettable = true;
      }
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).CoinCost;
      }
      /// <summary>
      /// (ushort)val is an unboxing conversion, so val must be a boxed ushort. A boxed ushort 5
      /// sets CoinCost to 5, a boxed int 5 throws InvalidCastException, and null throws
      /// NullReferenceException.
      /// </summary>
      public override void SetValue(object o, object val)
      {
        (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).CoinCost = (ushort)val;
      }
    }
    /// <summary>
    /// This class describes Downloads properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_Downloads_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Downloads is a List&lt;DataFile&gt; whose string set holds "Full", as do Transactions and
      /// both method descriptors. Every other property here passes an empty set.
      /// </summary>
      public CoinProductObjectDescriptor_Downloads_Property(IZTypeMap typeMap) : base(typeMap, "Downloads", "downloads", typeof(List<DataFile>), null, new HashSet<string>()
      {
        "Full"
      }, null, false)
      {
        this.IsSettable = true;
      }
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).Downloads;
      }
      /// <summary>
      /// as List&lt;DataFile&gt; means a non-list value, or an array such as DataFile[], is stored
      /// as null rather than rejected.
      /// </summary>
      public override void SetValue(object o, object val)
      {
        (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).Downloads = val as List<DataFile>;
      }
    }
    /// <summary>
    /// This class describes Transactions properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_Transactions_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Transactions mirrors Downloads: a settable list tagged "Full", but holding CoinTransaction
      /// items.
      /// </summary>
      public CoinProductObjectDescriptor_Transactions_Property(IZTypeMap typeMap) : base(typeMap, "Transactions", "transactions", typeof(List<CoinTransaction>), null, new HashSet<string>()
      {
        "Full"
      }, null, false)
      {
        this.IsSettable = true;
      }
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).Transactions;
      }
      /// <summary>
      /// As with Downloads, any value that is not a List&lt;CoinTransaction&gt; becomes null on
      /// assignment.
      /// </summary>
      public override void SetValue(object o, object val)
      {
        (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).Transactions = val as List<CoinTransaction>;
      }
    }
    /// <summary>
    /// This class describes Id properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Id is both settable and inherited. Context is the only other member in this file with that
      /// combination.
      /// </summary>
      public CoinProductObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null, false)
      {
        this.IsSettable = true;
        this.IsInherited = true;
      }
      /// <summary>
      /// Returns Id after the same as-cast check used by every accessor in this file.
      /// </summary>
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).Id;
      }
      /// <summary>
      /// A null val stores null. A non-string val throws InvalidCastException.
      /// </summary>
      public override void SetValue(object o, object val)
      {
        (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).Id = (string)val;
      }
    }
    /// <summary>
    /// This class describes KeyId properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// KeyId is the only CoinProduct property passing true as the last base argument. It is also
      /// ignored, inherited and read-only here.
      /// </summary>
      public CoinProductObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).KeyId;
      }
    }
    /// <summary>
    /// This class describes ItemId properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// ItemId has the same flags as KeyId but false as the final argument, and no setter.
      /// </summary>
      public CoinProductObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).ItemId;
      }
    }
    /// <summary>
    /// This class describes Uuid properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Uuid is read-only here and ignored for input and output, matching the args descriptors.
      /// </summary>
      public CoinProductObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).Uuid;
      }
    }
    /// <summary>
    /// This class describes EventProperties properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Typed as Dictionary&lt;string, object&gt; and exposed only through GetValue.
      /// </summary>
      public CoinProductObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).EventProperties;
      }
    }
    /// <summary>
    /// This class describes EventTags properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Same type and flags as EventProperties.
      /// </summary>
      public CoinProductObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).EventTags;
      }
    }
    /// <summary>
    /// This class describes Log properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Typed as IZLogger and read-only through this descriptor.
      /// </summary>
      public CoinProductObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).Log;
      }
    }
    /// <summary>
    /// This class describes Context properties of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
      /// <summary>
      /// Context is ignored for input and output yet settable, so it gets a SetValue override.
      /// </summary>
      public CoinProductObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
      {
        this.IsInputIgnored = true;
        this.IsOutputIgnored = true;
        this.IsSettable = true;
        this.IsInherited = true;
      }
      public override object GetValue(object o)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).Context;
      }
      /// <summary>
      /// Any val that is not an IZContext is stored as null instead of throwing.
      /// </summary>
      public override void SetValue(object o, object val)
      {
        (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).Context = val as IZContext;
      }
    }
    /// <summary>
    /// This class describes GetDownloads methods of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_GetDownloads_Method : ZMethodDescriptor
    {
      /// <summary>
      /// Declares GetDownloads as a query with an empty parameter list and
      /// IZResult&lt;DataFile[]&gt; as the declared result. The "Full" set, an
      /// ApiAuthorizeAttribute built from ZPolicy.Admin with an empty role array, and false are
      /// also passed to ZMethodDescriptor.
      /// </summary>
      public CoinProductObjectDescriptor_GetDownloads_Method(IZTypeMap typeMap) : base(typeMap, "GetDownloads", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<DataFile[]>), new HashSet<string>()
      {
        "Full"
      }, new ApiAuthorizeAttribute(ZPolicy.Admin, Array.Empty<ZUserRole>()), false)
      {
      }
      /// <summary>
      /// Ignores both context and args and calls CoinProduct.GetDownloads() on the cast instance.
      /// Whatever that call returns is passed back as object.
      /// </summary>
      public override object Invoke(IZContext context, object o, params object[] args)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).GetDownloads();
      }
    }
    /// <summary>
    /// This class describes GetTransactions methods of CoinProduct types.
    /// </summary>
	  public class CoinProductObjectDescriptor_GetTransactions_Method : ZMethodDescriptor
    {
      /// <summary>
      /// Same configuration as GetDownloads, except that the declared result is
      /// IZResult&lt;CoinTransaction[]&gt;.
      /// </summary>
      public CoinProductObjectDescriptor_GetTransactions_Method(IZTypeMap typeMap) : base(typeMap, "GetTransactions", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<CoinTransaction[]>), new HashSet<string>()
      {
        "Full"
      }, new ApiAuthorizeAttribute(ZPolicy.Admin, Array.Empty<ZUserRole>()), false)
      {
      }
      /// <summary>
      /// context and args are unused. The call goes straight to GetTransactions() on the cast
      /// CoinProduct, and a non-CoinProduct o throws NullReferenceException first.
      /// </summary>
      public override object Invoke(IZContext context, object o, params object[] args)
      {
        return (o as CoinProduct ?? throw new NullReferenceException(string.Format("{0} is not a CoinProduct", o.GetType()))).GetTransactions();
      }
    }
  }
}
