// Stand-in for the DevExpress criteria evaluation rules: property look-up through the descriptor and
// the meaning of '+', '-', the comparisons and the logical operators.
using System;
using System.Globalization;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Filtering
{
    internal sealed class EvaluationContext
    {
        private readonly EvaluatorContextDescriptorDefault descriptor;
        private readonly object source;
        private readonly bool caseSensitive;

        public EvaluationContext(EvaluatorContextDescriptorDefault descriptor, object source, bool caseSensitive)
        {
            this.descriptor = descriptor;
            this.source = source;
            this.caseSensitive = caseSensitive;
        }

        public object GetPropertyValue(string path)
        {
            return descriptor.GetPropertyValue(source, new EvaluatorProperty(path));
        }

        /// <summary>
        /// True and False as they are; null counts as False; any other value is an error.
        /// </summary>
        public static bool ToBoolean(object value)
        {
            if (value == null)
            {
                return false;
            }
            if (value is bool)
            {
                return (bool)value;
            }
            throw new InvalidOperationException("'" + value + "' is not a Boolean value");
        }

        public static object Negate(object value)
        {
            if (value == null)
            {
                return null;
            }
            if (value is double || value is float)
            {
                return -Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            if (value is int)
            {
                return -(int)value;
            }
            if (value is long)
            {
                return -(long)value;
            }
            if (IsNumber(value))
            {
                return -Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }
            throw new InvalidOperationException("'" + value + "' is not a number");
        }

        /// <summary>
        /// Text when either side is text (null counts as empty text), else the sum of two numbers;
        /// null with a number gives null.
        /// </summary>
        public static object Add(object left, object right)
        {
            if (left is string || right is string)
            {
                return Convert.ToString(left, CultureInfo.InvariantCulture) + Convert.ToString(right, CultureInfo.InvariantCulture);
            }
            if (left == null || right == null)
            {
                return null;
            }
            if (!IsNumber(left) || !IsNumber(right))
            {
                throw new InvalidOperationException("'+' cannot add '" + left + "' and '" + right + "'");
            }
            if (left is double || left is float || right is double || right is float)
            {
                return Convert.ToDouble(left, CultureInfo.InvariantCulture) + Convert.ToDouble(right, CultureInfo.InvariantCulture);
            }
            decimal sum = Convert.ToDecimal(left, CultureInfo.InvariantCulture) + Convert.ToDecimal(right, CultureInfo.InvariantCulture);
            if (IsIntegral(left) && IsIntegral(right))
            {
                if (left is int && right is int && sum >= int.MinValue && sum <= int.MaxValue)
                {
                    return (int)sum;
                }
                if (sum >= long.MinValue && sum <= long.MaxValue)
                {
                    return (long)sum;
                }
            }
            return sum;
        }

        /// <summary>
        /// Null equals only null and is neither less nor greater than anything. Numbers compare by
        /// value; text read against a number or a Boolean is converted first when it can be. Text
        /// compares ordinally, ignoring case unless the evaluator is case sensitive.
        /// </summary>
        public bool Compare(object left, object right, OperatorKind kind)
        {
            if (left == null || right == null)
            {
                bool bothNull = left == null && right == null;
                if (kind == OperatorKind.Equal)
                {
                    return bothNull;
                }
                if (kind == OperatorKind.NotEqual)
                {
                    return !bothNull;
                }
                return false;
            }

            int order = Order(left, right);
            switch (kind)
            {
                case OperatorKind.Equal:
                    return order == 0;
                case OperatorKind.NotEqual:
                    return order != 0;
                case OperatorKind.Less:
                    return order < 0;
                case OperatorKind.LessOrEqual:
                    return order <= 0;
                case OperatorKind.Greater:
                    return order > 0;
                default:
                    return order >= 0;
            }
        }

        private int Order(object left, object right)
        {
            left = ConvertTextTo(left, right);
            right = ConvertTextTo(right, left);
            if (IsNumber(left) && IsNumber(right))
            {
                if (left is double || left is float || right is double || right is float)
                {
                    return Convert.ToDouble(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(right, CultureInfo.InvariantCulture));
                }
                return Convert.ToDecimal(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(right, CultureInfo.InvariantCulture));
            }
            if (left is bool && right is bool)
            {
                return ((bool)left).CompareTo((bool)right);
            }
            if (left.GetType() == right.GetType() && !(left is string) && left is IComparable)
            {
                return ((IComparable)left).CompareTo(right);
            }
            return string.Compare(Convert.ToString(left, CultureInfo.InvariantCulture), Convert.ToString(right, CultureInfo.InvariantCulture),
                caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
        }

        private static object ConvertTextTo(object value, object other)
        {
            string text = value as string;
            if (text == null)
            {
                return value;
            }
            decimal number;
            bool flag;
            if (IsNumber(other) && decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            if (other is bool && bool.TryParse(text.Trim(), out flag))
            {
                return flag;
            }
            return value;
        }

        private static bool IsIntegral(object value)
        {
            return value is int || value is long || value is short || value is byte || value is sbyte || value is ushort || value is uint;
        }

        private static bool IsNumber(object value)
        {
            return IsIntegral(value) || value is ulong || value is decimal || value is double || value is float;
        }
    }
}
