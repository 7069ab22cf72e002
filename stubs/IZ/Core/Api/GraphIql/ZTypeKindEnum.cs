// Stand-in for the IZ framework's GraphiQL type kinds, usable where a descriptor takes its byte composition mode.
namespace IZ.Core.Api.GraphIql;

public readonly struct ZTypeKindEnum {
  public static readonly ZTypeKindEnum OBJECT = new(0);
  public static readonly ZTypeKindEnum INTERFACE = new(1);
  public static readonly ZTypeKindEnum UNION = new(2);
  public static readonly ZTypeKindEnum ENUM = new(3);
  public static readonly ZTypeKindEnum INPUT = new(4);
  public static readonly ZTypeKindEnum SCALAR = new(5);

  public byte Value { get; }

  private ZTypeKindEnum(byte value) {
    Value = value;
  }

  public static implicit operator byte(ZTypeKindEnum kind) => kind.Value;

  public override string ToString() => Value switch {
    0 => nameof(OBJECT), 1 => nameof(INTERFACE), 2 => nameof(UNION), 3 => nameof(ENUM), 4 => nameof(INPUT), _ => nameof(SCALAR),
  };
}
