/*
 * Describes CoinTransaction to the type map. The constructor registers it under "CoinTransaction"
 * and "CoinTransactionInput", loads eighteen property descriptors in a fixed order, and then loads
 * two method descriptors. Each property descriptor casts the untyped object to CoinTransaction to
 * read one member, and settable ones also write it. An object of the wrong type raises a
 * NullReferenceException naming its actual type. The Product property and the GetProduct method
 * share the string set { null, "Lite", "Me" } and a true final flag, while UserId, User and
 * GetUser share { "Full" }.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Veldetro.Core.Coins;


namespace Veldetro.Core.Types.Objects
{
	public class CoinTransactionObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
	{
		public CoinTransactionObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap)
			: base(typeMap, "CoinTransaction", "CoinTransactionInput", typeof(Veldetro.Core.Coins.CoinTransaction), false, false,  (byte)0)

		{
			LoadProperty(new CoinTransactionObjectDescriptor_TransactionType_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_CoinAmount_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_ExternalId_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_IsSpend_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_IsReceive_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_ProductId_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_Product_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_CreatedAt_Property(typeMap));
			// In this loading order, ProductId comes before Product and UserId comes before User.
			LoadProperty(new CoinTransactionObjectDescriptor_UserId_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_User_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new CoinTransactionObjectDescriptor_Context_Property(typeMap));
			// GetProduct and GetUser are loaded after all eighteen properties, and each wraps a
			// parameterless instance method of CoinTransaction.
			LoadMethod(new CoinTransactionObjectDescriptor_GetProduct_Method(typeMap));
			LoadMethod(new CoinTransactionObjectDescriptor_GetUser_Method(typeMap));
		}
	}

	/// <summary>
	/// TransactionType passes null as its default and stores through a direct cast to
	/// CoinTransactionType, so the incoming value must already be castable to that type.
	/// </summary>
	public class CoinTransactionObjectDescriptor_TransactionType_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_TransactionType_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "TransactionType", "transactionType", typeof(Veldetro.Core.Coins.CoinTransactionType), null, new HashSet<string>{  }, null, false)
		{
			IsSettable = true;
		}
		public override object GetValue(object o)
		{
			// Every getter in this file reads through this cast. A null o fails inside o.GetType()
			// with a bare NullReferenceException rather than the custom message.
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).TransactionType;
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).TransactionType = (Veldetro.Core.Coins.CoinTransactionType)val; 
		}
	}

	public class CoinTransactionObjectDescriptor_CoinAmount_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		/// <summary>
		/// CoinAmount is an int that defaults to 0, and it is settable but not inherited.
		/// </summary>
		public CoinTransactionObjectDescriptor_CoinAmount_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CoinAmount", "coinAmount", typeof(int), 0, new HashSet<string>{  }, null, false)
		{
			IsSettable = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).CoinAmount;
		}
		/// <summary>
		/// Unboxing requires a boxed int. A boxed long 5L or a double 5.0 throws
		/// InvalidCastException, and null throws NullReferenceException.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).CoinAmount = (int)val; 
		}
	}

	public class CoinTransactionObjectDescriptor_ExternalId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		/// <summary>
		/// ExternalId passes true as the last base argument, as do ProductId, Product and KeyId,
		/// while the other fourteen properties pass false.
		/// </summary>
		public CoinTransactionObjectDescriptor_ExternalId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ExternalId", "externalId", typeof(string), null, new HashSet<string>{  }, null, true)
		{
			IsSettable = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).ExternalId;
		}
		/// <summary>
		/// A direct string cast lets null through as null but throws InvalidCastException for any
		/// value that is not a string, such as a boxed int.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).ExternalId = (string)val; 
		}
	}

	/// <summary>
	/// IsSpend and IsReceive are bools that default to false. They are ignored on input and output,
	/// are not inherited, and have only GetValue, so the descriptor never writes them.
	/// </summary>
	public class CoinTransactionObjectDescriptor_IsSpend_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_IsSpend_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "IsSpend", "isSpend", typeof(bool), false, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).IsSpend;
		}
	}

	public class CoinTransactionObjectDescriptor_IsReceive_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_IsReceive_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "IsReceive", "isReceive", typeof(bool), false, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).IsReceive;
		}
	}

	public class CoinTransactionObjectDescriptor_ProductId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_ProductId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ProductId", "productId", typeof(string), null, new HashSet<string>{  }, null, true)
		{
			IsSettable = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).ProductId;
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).ProductId = (string)val; 
		}
	}

	public class CoinTransactionObjectDescriptor_Product_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_Product_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Product", "product", typeof(Veldetro.Core.Coins.CoinProduct), null, new HashSet<string>{ null, "Lite", "Me" }, null, true)
		{
			IsSettable = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).Product;
		}
		/// <summary>
		/// Unlike the string setters, Product uses an as-cast, so an object that is not a
		/// CoinProduct is stored as null instead of throwing.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).Product = val as Veldetro.Core.Coins.CoinProduct; 
		}
	}

	public class CoinTransactionObjectDescriptor_CreatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_CreatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(DateTime), null, new HashSet<string>{  }, null, false)
		{
			IsSettable = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).CreatedAt;
		}
		/// <summary>
		/// Unboxing to DateTime means a null value throws NullReferenceException and a
		/// DateTimeOffset throws InvalidCastException, so the caller must convert the value first.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).CreatedAt = (DateTime)val; 
		}
	}

	public class CoinTransactionObjectDescriptor_UserId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		/// <summary>
		/// UserId is the only property here flagged IsObservable, and it is also settable and
		/// inherited.
		/// </summary>
		public CoinTransactionObjectDescriptor_UserId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new HashSet<string>{ "Full" }, null, false)
		{
			IsSettable = true;
			IsInherited = true;
			IsObservable = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).UserId;
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).UserId = (string)val; 
		}
	}

	public class CoinTransactionObjectDescriptor_User_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_User_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "User", "user", typeof(Veldetro.Core.Users.TuneUser), null, new HashSet<string>{ "Full" }, null, false)
		{
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).User;
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).User = val as Veldetro.Core.Users.TuneUser; 
		}
	}

	public class CoinTransactionObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		/// <summary>
		/// Id is settable and inherited, while KeyId and ItemId below are read-only and ignored on
		/// input and output.
		/// </summary>
		public CoinTransactionObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>{  }, null, false)
		{
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).Id;
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).Id = (string)val; 
		}
	}

	public class CoinTransactionObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		/// <summary>
		/// KeyId differs from ItemId only in its true final base argument, and both expose just a
		/// getter.
		/// </summary>
		public CoinTransactionObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>{  }, null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).KeyId;
		}
	}

	public class CoinTransactionObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).ItemId;
		}
	}

	/// <summary>
	/// Uuid, EventProperties, EventTags and Log are getter-only, inherited and ignored on input and
	/// output, matching the four of the same names on ControlPacketObjectDescriptor.
	/// </summary>
	public class CoinTransactionObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).Uuid;
		}
	}

	public class CoinTransactionObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).EventProperties;
		}
	}

	public class CoinTransactionObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).EventTags;
		}
	}

	public class CoinTransactionObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).Log;
		}
	}

	public class CoinTransactionObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CoinTransactionObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			// Context is the one property here that is ignored on input and output but still
			// settable.
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).Context;
		}
		/// <summary>
		/// The as-cast stores null for any value that is not an IZContext, so a value of the wrong
		/// type clears the context without an error.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction")).Context = val as IZ.Core.Contexts.IZContext; 
		}
	}

	public class CoinTransactionObjectDescriptor_GetProduct_Method : IZ.Core.Api.Types.ZMethodDescriptor
	{
		/// <summary>
		/// Declares GetProduct as a Query that takes no parameters and returns
		/// IZResult&lt;CoinProduct&gt;.
		/// </summary>
		public CoinTransactionObjectDescriptor_GetProduct_Method(IZ.Core.Api.IZTypeMap typeMap)
			: base(typeMap, "GetProduct", IZ.Core.Api.ApiExecutionType.Query, new List<IZ.Core.Api.Types.ZParameterDescriptor>{  }, typeof(IZ.Core.Api.IZResult<Veldetro.Core.Coins.CoinProduct>), new HashSet<string>{ null, "Lite", "Me"  }, null, true)
		{
		}
		/// <summary>
		/// The context and args parameters are never read. For example, Invoke(ctx, tx, "x") still
		/// calls GetProduct() with no arguments and returns its result as an object.
		/// </summary>
		public override object Invoke(IZ.Core.Contexts.IZContext context,object o, params object[] args)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction"))
				.GetProduct();
		}
	}

	public class CoinTransactionObjectDescriptor_GetUser_Method : IZ.Core.Api.Types.ZMethodDescriptor
	{
		/// <summary>
		/// GetUser passes false as its final flag, unlike GetProduct, and its string set holds only
		/// "Full".
		/// </summary>
		public CoinTransactionObjectDescriptor_GetUser_Method(IZ.Core.Api.IZTypeMap typeMap)
			: base(typeMap, "GetUser", IZ.Core.Api.ApiExecutionType.Query, new List<IZ.Core.Api.Types.ZParameterDescriptor>{  }, typeof(IZ.Core.Api.IZResult<Veldetro.Core.Users.TuneUser>), new HashSet<string>{ "Full"  }, null, false)
		{
		}
		/// <summary>
		/// As with GetProduct, context and args are unused, and the call goes straight to
		/// CoinTransaction.GetUser() after the same type check.
		/// </summary>
		public override object Invoke(IZ.Core.Contexts.IZContext context,object o, params object[] args)
		{
			return (o as Veldetro.Core.Coins.CoinTransaction ?? throw new NullReferenceException($"{o.GetType()} is not a CoinTransaction"))
				.GetUser();
		}
	}
}
