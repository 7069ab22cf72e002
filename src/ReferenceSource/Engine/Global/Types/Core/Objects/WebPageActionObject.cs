/*
 * Registers WebPageAction with the type map as WebPageAction and WebPageActionInput, and loads
 * eighteen property descriptors in its constructor in the listed order. The descriptors for Id,
 * Title, Url, Order and ActionType are each settable. Each one reads or writes the matching
 * WebPageAction member after casting its object argument, and throws NullReferenceException if
 * that argument is not a WebPageAction.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using IZ.Core.Api;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.WebPages;

namespace Veldetro.Core.Types.Objects
{
    public class WebPageActionObjectDescriptor : ZObjectDescriptor
    {
        public WebPageActionObjectDescriptor(IZTypeMap typeMap) : base(
            typeMap, "WebPageAction", "WebPageActionInput", typeof(WebPageAction),
            false, false, 0x0)
        {
            // Id, Title, Url, Order and ActionType come first. The Uuid, EventProperties,
            // EventTags, Log and Context members close the list, as in the other object
            // descriptors.
            LoadProperty(new WebPageActionObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_Title_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_Url_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_Order_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_ActionType_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_Preview_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_Flags_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_FlagVal_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_CoinCost_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_Section_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_SectionId_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new WebPageActionObjectDescriptor_Context_Property(typeMap));
        }
    }
    public class WebPageActionObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        public WebPageActionObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap,
            "Id", "id", typeof(string), null,
            new HashSet<string>() { }, null, false)
        {
            // Id is the only one of Id, Title, Url, Order and ActionType that sets IsInherited as
            // well as IsSettable.
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            // A wrong type throws NullReferenceException naming the runtime type, and a null
            // object throws from o.GetType() while the message is formed; every accessor in this
            // file uses the same guard.
            var obj = o as WebPageAction ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageAction");
            return obj.Id;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebPageAction ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageAction");
            // (string)val accepts null and throws InvalidCastException for other types, so a
            // numeric id such as 42 must be passed as "42".
            obj.Id = (string)val;
        }
    }
    public class WebPageActionObjectDescriptor_Title_Property : ZPropertyDescriptor
    {
        public WebPageActionObjectDescriptor_Title_Property(IZTypeMap typeMap) : base(typeMap,
            "Title", "title", typeof(string), null,
            new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebPageAction ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageAction");
            return obj.Title;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebPageAction ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageAction");
            // Title takes the same string cast as Id, with null allowed and non-strings rejected.
            obj.Title = (string)val;
        }
    }
    public class WebPageActionObjectDescriptor_Url_Property : ZPropertyDescriptor
    {
        public WebPageActionObjectDescriptor_Url_Property(IZTypeMap typeMap) : base(typeMap,
            "Url", "url", typeof(string), null,
            new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebPageAction ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageAction");
            return obj.Url;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebPageAction ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageAction");
            // Url is stored as given; this setter checks neither its format nor whether it is
            // empty.
            obj.Url = (string)val;
        }
    }
    public class WebPageActionObjectDescriptor_Order_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Order is an int with 0 as its default passed to the base constructor, so SetValue needs
        /// a boxed int.
        /// </summary>
        public WebPageActionObjectDescriptor_Order_Property(IZTypeMap typeMap) : base(typeMap,
            "Order", "order", typeof(int), 0,
            new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebPageAction ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageAction");
            return obj.Order;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebPageAction ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageAction");
            // SetValue(action, 2) stores 2, but a boxed long 2L throws InvalidCastException and a
            // null val throws NullReferenceException.
            obj.Order = (int)val;
        }
    }
    public class WebPageActionObjectDescriptor_ActionType_Property : ZPropertyDescriptor
    {
        public WebPageActionObjectDescriptor_ActionType_Property(IZTypeMap typeMap) : base(typeMap,
            "ActionType", "actionType", typeof(WebPageActionType), null,
            new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebPageAction ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageAction");
            return obj.ActionType;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebPageAction ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageAction");
            // ActionType is written through a direct cast, unlike the as casts used for Context,
            // so a mismatched value is never silently stored as null here.
            obj.ActionType = (WebPageActionType)val;
        }
    }
}
