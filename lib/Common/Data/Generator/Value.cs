/*
 * Wraps nullable database column values in typed objects that convert implicitly to and from their
 * plain types. Each subclass holds one value and exposes it boxed as RawValue, from which the base
 * class derives HasValue, IsNull and ToString. Create picks the subclass from a requested type and
 * converts a raw value into it. StringValue alone also compares by text.
 */
using System;

namespace Fenroto.Common.Data.Generator.Value
{
    /// <summary>A column value that may be null (HasValue false).</summary>
    [Serializable]
    public abstract class BaseValue
    {
        /// <summary>
        /// Boxed value, or null when the column has none; HasValue, IsNull and ToString all read
        /// it.
        /// </summary>
        public abstract object RawValue { get; }

        public bool HasValue
        {
            get { return RawValue != null; }
        }

        public bool IsNull
        {
            get { return RawValue == null; }
        }

        public override string ToString()
        {
            // A missing value prints as empty, so IntValue(null) gives "" while IntValue(0) gives
            // "0".
            return RawValue == null ? string.Empty : RawValue.ToString();
        }

        /// <summary>Makes the value object of a column type from a database value.</summary>
        public static BaseValue Create(Type type, object raw)
        {
            // A null raw stays null, giving a value with HasValue false; any other raw is
            // converted with Convert.
            if (type == typeof(StringValue)) return new StringValue(raw == null ? null : Convert.ToString(raw));
            // Convert.ToInt32 accepts other numeric types, so a raw long 42 becomes 42;
            // out-of-range values throw OverflowException.
            if (type == typeof(IntValue)) return new IntValue(raw == null ? (int?)null : Convert.ToInt32(raw));
            if (type == typeof(DateTimeValue)) return new DateTimeValue(raw == null ? (DateTime?)null : Convert.ToDateTime(raw));
            // Cast, not converted: raw must be a byte array or null, otherwise
            // InvalidCastException.
            if (type == typeof(BytesValue)) return new BytesValue((byte[])raw);
            // Any other type, BaseValue itself included, throws with its full name as the message.
            throw new ArgumentException(type.FullName);
        }
    }

    /// <summary>Written as "null" on the right of == and !=, so that "value == null" asks whether the value is null.</summary>
    public sealed class NullLiteral
    {
        private NullLiteral()
        {
        }

        /// <summary>
        /// These conversions make NullLiteral the most specific type a bare null can become, so
        /// value == null picks the NullLiteral operator.
        /// </summary>
        public static implicit operator StringValue(NullLiteral value) { return null; }
        public static implicit operator string(NullLiteral value) { return null; }
    }

    [Serializable]
    public sealed class StringValue : BaseValue
    {
        public string Value { get; private set; }

        public StringValue() { }
        public StringValue(string value) { Value = value; }

        public override object RawValue { get { return Value; } }

        public static implicit operator StringValue(string value) { return new StringValue(value); }
        /// <summary>
        /// The NullLiteral operator uses ReferenceEquals; a StringValue-typed null here would call
        /// operator == again, which converts back through this method and recurses.
        /// </summary>
        public static implicit operator string(StringValue value) { return value == (NullLiteral)null ? null : value.Value; }

        /// <summary>
        /// Compares the texts, so distinct instances with equal Value are equal, and a null
        /// reference equals a StringValue holding null.
        /// </summary>
        public static bool operator ==(StringValue a, StringValue b) { return (string)a == (string)b; }
        public static bool operator !=(StringValue a, StringValue b) { return !(a == b); }
        public static bool operator ==(StringValue a, string b) { return (string)a == b; }
        public static bool operator !=(StringValue a, string b) { return !(a == b); }
        public static bool operator ==(string a, StringValue b) { return a == (string)b; }
        public static bool operator !=(string a, StringValue b) { return !(a == b); }
        public static bool operator ==(StringValue a, NullLiteral b) { return ReferenceEquals(a, null) || a.Value == null; }
        public static bool operator !=(StringValue a, NullLiteral b) { return !(a == b); }

        public override bool Equals(object obj)
        {
            var s = obj as StringValue;
            return Value == (s != (NullLiteral)null ? s.Value : obj as string);
        }

        /// <summary>
        /// Hashes the text as Equals compares it, with 0 for null.
        /// </summary>
        public override int GetHashCode() { return Value == null ? 0 : Value.GetHashCode(); }
    }

    [Serializable]
    public sealed class IntValue : BaseValue
    {
        public int? Nullable { get; private set; }

        public IntValue() { }
        public IntValue(int? value) { Nullable = value; }

        /// <summary>
        /// Throws InvalidOperationException when there is no value; test HasValue first.
        /// </summary>
        public int Value { get { return Nullable.Value; } }
        public override object RawValue { get { return Nullable; } }

        public static implicit operator IntValue(int? value) { return new IntValue(value); }
        /// <summary>
        /// A null reference converts to null instead of throwing, as in the other conversions back
        /// to plain types.
        /// </summary>
        public static implicit operator int?(IntValue value) { return ReferenceEquals(value, null) ? null : value.Nullable; }

        /// <summary>
        /// Empty when there is no value; 5 with format "D3" gives "005".
        /// </summary>
        public string ToString(string format) { return Nullable.HasValue ? Nullable.Value.ToString(format) : string.Empty; }
    }

    [Serializable]
    public sealed class DateTimeValue : BaseValue
    {
        public DateTime? Nullable { get; private set; }

        public DateTimeValue() { }
        public DateTimeValue(DateTime? value) { Nullable = value; }

        public DateTime Value { get { return Nullable.Value; } }
        public override object RawValue { get { return Nullable; } }

        public static implicit operator DateTimeValue(DateTime? value) { return new DateTimeValue(value); }
        public static implicit operator DateTime?(DateTimeValue value) { return ReferenceEquals(value, null) ? null : value.Nullable; }

        public string ToString(string format) { return Nullable.HasValue ? Nullable.Value.ToString(format) : string.Empty; }
    }

    [Serializable]
    public sealed class BytesValue : BaseValue
    {
        public byte[] Value { get; private set; }

        public BytesValue() { }
        public BytesValue(byte[] value) { Value = value; }

        public override object RawValue { get { return Value; } }

        public static implicit operator BytesValue(byte[] value) { return new BytesValue(value); }
        public static implicit operator byte[](BytesValue value) { return ReferenceEquals(value, null) ? null : value.Value; }
    }
}
