// Stand-in for the IZ framework's type descriptors: what the generated type-map files construct and override.
using System;
using System.Collections.Generic;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;

namespace IZ.Core.Api.Types;

public abstract class ZTypeDescriptor {
  public IZTypeMap TypeMap { get; }

  public string Name { get; }

  public Type Type { get; }

  protected ZTypeDescriptor(IZTypeMap typeMap, string name, Type type) {
    TypeMap = typeMap;
    Name = name;
    Type = type;
  }

  /// <summary>o as T, or a NullReferenceException naming both types.</summary>
  protected static T isType<T>(object o) where T : class
    => o as T ?? throw new NullReferenceException($"{o?.GetType()} is not a {typeof(T).Name}");

  public override string ToString() => $"<{GetType().Name} {Name} />";
}

/// <summary>An object type of the api: its input name, its properties and methods, its subtypes.</summary>
public class ZObjectDescriptor : ZTypeDescriptor {
  public string InputName { get; }

  public bool IsInterface { get; }

  public bool IsAbstract { get; }

  public byte CompositionMode { get; }

  /// <summary>Properties by name, in the order they were loaded.</summary>
  public Dictionary<string, ZPropertyDescriptor> Properties { get; } = new();

  /// <summary>Methods by name, in the order they were loaded.</summary>
  public Dictionary<string, ZMethodDescriptor> Methods { get; } = new();

  /// <summary>The property that tells which subtype an object is.</summary>
  public string PolymorphicDiscriminatorName { get; set; }

  public List<Type> PolymorphicTypes { get; set; } = new();

  public ZObjectDescriptor(IZTypeMap typeMap, string name, string inputName, Type type, bool isInterface = false,
    bool isAbstract = false, byte compositionMode = 0) : base(typeMap, name, type) {
    InputName = inputName;
    IsInterface = isInterface;
    IsAbstract = isAbstract;
    CompositionMode = compositionMode;
  }

  public void LoadProperty(ZPropertyDescriptor property) {
    property.Owner = this;
    Properties[property.Name] = property;
  }

  public void LoadMethod(ZMethodDescriptor method) {
    method.Owner = this;
    Methods[method.Name] = method;
  }
}

/// <summary>A property of an api object: its names, type, field groups and access, and how to read and write it.</summary>
public abstract class ZPropertyDescriptor : ZTypeDescriptor {
  public string FieldName { get; }

  public object DefaultValue { get; }

  /// <summary>The field groups (ApiFormat) the property is sent in; empty: the default group.</summary>
  public HashSet<string> AllowedPermissions { get; }

  public IApiAuthorize ApiAccessAuthorize { get; }

  /// <summary>The value may be missing (a reference or nullable member).</summary>
  public bool IsOptional { get; }

  public ZObjectDescriptor Owner { get; internal set; }

  public bool IsSettable { get; set; }

  public bool IsInherited { get; set; }

  public bool IsInputIgnored { get; set; }

  public bool IsOutputIgnored { get; set; }

  public bool IsObservable { get; set; }

  /// <summary>For a parent's child list: the child's property that points back at the parent.</summary>
  public string ChildPropertyName { get; set; }

  public ApiDeleteBehavior ChildDeleteBehavior { get; set; }

  /// <summary>The name the property's value is counted under in metrics.</summary>
  public string MetricName { get; set; }

  public int Order { get; set; }

  /// <param name="isOutputIgnored">(as one generator names it) true when the value may be missing.</param>
  protected ZPropertyDescriptor(IZTypeMap typeMap, string name, string fieldName, Type type, object defaultValue = null,
    HashSet<string> allowedPermissions = null, IApiAuthorize apiAccessAuthorize = null, bool isOutputIgnored = false)
    : base(typeMap, name, type) {
    FieldName = fieldName;
    DefaultValue = defaultValue;
    AllowedPermissions = allowedPermissions ?? new HashSet<string>();
    ApiAccessAuthorize = apiAccessAuthorize;
    IsOptional = isOutputIgnored;
  }

  /// <param name="IsDynamic">(as the other generator names it) true when the value may be missing.</param>
  protected ZPropertyDescriptor(IZTypeMap typeMap, string name, string fieldName, Type type, object defaultValue,
    HashSet<string> allowedPermissions, IApiAuthorize apiAccessAuthorize, bool IsDynamic, params object[] _)
    : this(typeMap, name, fieldName, type, defaultValue, allowedPermissions, apiAccessAuthorize, isOutputIgnored: IsDynamic) { }

  public abstract object GetValue(object o);

  public virtual void SetValue(object o, object val)
    => throw new InvalidOperationException($"{Owner?.Name}.{Name} cannot be set");

  protected static object Long(long v) => v;

  protected static object Bool(bool v) => v;

  protected static object Int(int v) => v;

  protected static object UInt(uint v) => v;

  protected static object ULong(ulong v) => v;
}

/// <summary>One parameter of an api method.</summary>
public class ZParameterDescriptor : ZTypeDescriptor {
  public object DefaultValue { get; }

  /// <summary>The subscription topic argument.</summary>
  public bool IsTopic { get; }

  /// <summary>The subscription cursor argument (where to continue from).</summary>
  public bool IsCursor { get; }

  public bool IsOptional { get; }

  public ZParameterDescriptor(IZTypeMap typeMap, string name, Type type, object defaultValue, bool isTopic, bool isCursor,
    bool isOptional) : base(typeMap, name, type) {
    DefaultValue = defaultValue;
    IsTopic = isTopic;
    IsCursor = isCursor;
    IsOptional = isOptional;
  }
}

/// <summary>A method of an api object or a root field: its parameters, result type, field groups and access, and how to call it.</summary>
public abstract class ZMethodDescriptor : ZTypeDescriptor {
  public ApiExecutionType ExecutionType { get; }

  public List<ZParameterDescriptor> Parameters { get; }

  /// <summary>The declared return type (IZResult&lt;T&gt; for root methods, Task&lt;T&gt; or T for object methods).</summary>
  public Type ReturnType { get; }

  public HashSet<string> Permissions { get; }

  public IApiAuthorize Authorize { get; }

  public bool IsOptional { get; }

  public ZObjectDescriptor Owner { get; internal set; }

  protected ZMethodDescriptor(IZTypeMap typeMap, string name, ApiExecutionType execType, List<ZParameterDescriptor> parameters,
    Type returnType, HashSet<string> permissions, IApiAuthorize authorize = null, bool last = false) : base(typeMap, name, returnType) {
    ExecutionType = execType;
    Parameters = parameters ?? new List<ZParameterDescriptor>();
    ReturnType = returnType;
    Permissions = permissions ?? new HashSet<string>();
    Authorize = authorize;
    IsOptional = last;
  }

  /// <summary>Calls the method on o (a resolver or an object) with the arguments in parameter order.</summary>
  public abstract object Invoke(IZContext context, object o, params object[] args);
}
