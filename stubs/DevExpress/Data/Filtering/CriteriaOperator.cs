// Stand-in for DevExpress.Data.Filtering.CriteriaOperator: a small criteria language, parsed into a
// tree, evaluated by ExpressionEvaluator and printed back as text.
//
// Language: property paths in brackets ([File.Name]), string literals in single quotes ('' is a
// quote), integer and decimal numbers, True and False, unary '-', '+' (text concatenation when either
// side is text, else numeric addition), the comparisons = == <> != < <= > >=, the words And, Or and
// Not (any case) and parentheses. Precedence, lowest first: Or, And, Not, comparison, '+', unary '-'.
// Anything else fails to parse with a CriteriaParserException.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.Data.Filtering
{
    public class CriteriaParserException : Exception
    {
        public CriteriaParserException(string message)
            : base(message)
        {
        }
    }

    public abstract class CriteriaOperator
    {
        internal const int PrecedenceOr = 1;
        internal const int PrecedenceAnd = 2;
        internal const int PrecedenceNot = 3;
        internal const int PrecedenceComparison = 4;
        internal const int PrecedenceAdd = 5;
        internal const int PrecedenceNegate = 6;
        internal const int PrecedencePrimary = 7;

        internal CriteriaOperator()
        {
        }

        internal abstract int Precedence { get; }

        internal abstract object Evaluate(EvaluationContext context);

        internal abstract void Print(StringBuilder text);

        internal void Print(StringBuilder text, int minimumPrecedence)
        {
            if (Precedence < minimumPrecedence)
            {
                text.Append('(');
                Print(text);
                text.Append(')');
            }
            else
            {
                Print(text);
            }
        }

        /// <summary>
        /// Parses a criteria; a null or blank text gives null (no criteria). Text outside the language
        /// throws CriteriaParserException.
        /// </summary>
        public static CriteriaOperator Parse(string criteria)
        {
            if (string.IsNullOrWhiteSpace(criteria))
            {
                return null;
            }
            return new CriteriaParser(criteria).ParseAll();
        }

        /// <summary>
        /// As Parse, but text that does not parse gives null.
        /// </summary>
        public static CriteriaOperator TryParse(string criteria)
        {
            try
            {
                return Parse(criteria);
            }
            catch (CriteriaParserException)
            {
                return null;
            }
        }

        /// <summary>
        /// Prints the criteria in the language Parse reads; null gives an empty text.
        /// </summary>
        public static string ToCStyleString(CriteriaOperator criteria)
        {
            if (ReferenceEquals(criteria, null))
            {
                return string.Empty;
            }
            StringBuilder text = new StringBuilder();
            criteria.Print(text);
            return text.ToString();
        }

        public override string ToString()
        {
            return ToCStyleString(this);
        }
    }

    /// <summary>
    /// DevExpress makes OperandProperty, OperandValue, UnaryOperator and BinaryOperator public
    /// classes that callers can construct; in this stub they are internal, so outside code gets a
    /// tree only from Parse.
    /// </summary>
    internal sealed class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }

        internal override int Precedence
        {
            get { return PrecedencePrimary; }
        }

        internal override object Evaluate(EvaluationContext context)
        {
            return context.GetPropertyValue(PropertyName);
        }

        internal override void Print(StringBuilder text)
        {
            text.Append('[').Append(PropertyName).Append(']');
        }
    }

    internal sealed class OperandValue : CriteriaOperator
    {
        public OperandValue(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }

        internal override int Precedence
        {
            get { return PrecedencePrimary; }
        }

        internal override object Evaluate(EvaluationContext context)
        {
            return Value;
        }

        internal override void Print(StringBuilder text)
        {
            if (Value is string)
            {
                text.Append('\'').Append(((string)Value).Replace("'", "''")).Append('\'');
            }
            else if (Value is bool)
            {
                text.Append((bool)Value ? "True" : "False");
            }
            else
            {
                text.Append(Convert.ToString(Value, CultureInfo.InvariantCulture));
            }
        }
    }

    internal enum OperatorKind
    {
        Or,
        And,
        Not,
        Equal,
        NotEqual,
        Less,
        LessOrEqual,
        Greater,
        GreaterOrEqual,
        Plus,
        Minus
    }

    internal sealed class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator(OperatorKind kind, CriteriaOperator operand)
        {
            Kind = kind;
            Operand = operand;
        }

        public OperatorKind Kind { get; private set; }

        public CriteriaOperator Operand { get; private set; }

        internal override int Precedence
        {
            get { return Kind == OperatorKind.Not ? PrecedenceNot : PrecedenceNegate; }
        }

        internal override object Evaluate(EvaluationContext context)
        {
            object value = Operand.Evaluate(context);
            if (Kind == OperatorKind.Not)
            {
                return !EvaluationContext.ToBoolean(value);
            }
            return EvaluationContext.Negate(value);
        }

        internal override void Print(StringBuilder text)
        {
            text.Append(Kind == OperatorKind.Not ? "Not " : "-");
            Operand.Print(text, Precedence);
        }
    }

    /// <summary>
    /// DevExpress represents And and Or as GroupOperator nodes, while this stub keeps them as
    /// BinaryOperator with kind And or Or.
    /// </summary>
    internal sealed class BinaryOperator : CriteriaOperator
    {
        private static readonly Dictionary<OperatorKind, string> Symbols = new Dictionary<OperatorKind, string>
        {
            { OperatorKind.Or, "Or" },
            { OperatorKind.And, "And" },
            { OperatorKind.Equal, "=" },
            { OperatorKind.NotEqual, "<>" },
            { OperatorKind.Less, "<" },
            { OperatorKind.LessOrEqual, "<=" },
            { OperatorKind.Greater, ">" },
            { OperatorKind.GreaterOrEqual, ">=" },
            { OperatorKind.Plus, "+" },
        };

        public BinaryOperator(CriteriaOperator left, CriteriaOperator right, OperatorKind kind)
        {
            Left = left;
            Right = right;
            Kind = kind;
        }

        public CriteriaOperator Left { get; private set; }

        public CriteriaOperator Right { get; private set; }

        public OperatorKind Kind { get; private set; }

        internal override int Precedence
        {
            get
            {
                switch (Kind)
                {
                    case OperatorKind.Or:
                        return PrecedenceOr;
                    case OperatorKind.And:
                        return PrecedenceAnd;
                    case OperatorKind.Plus:
                        return PrecedenceAdd;
                    default:
                        return PrecedenceComparison;
                }
            }
        }

        internal override object Evaluate(EvaluationContext context)
        {
            switch (Kind)
            {
                case OperatorKind.Or:
                    return EvaluationContext.ToBoolean(Left.Evaluate(context)) || EvaluationContext.ToBoolean(Right.Evaluate(context));
                case OperatorKind.And:
                    return EvaluationContext.ToBoolean(Left.Evaluate(context)) && EvaluationContext.ToBoolean(Right.Evaluate(context));
                case OperatorKind.Plus:
                    return EvaluationContext.Add(Left.Evaluate(context), Right.Evaluate(context));
                default:
                    return context.Compare(Left.Evaluate(context), Right.Evaluate(context), Kind);
            }
        }

        internal override void Print(StringBuilder text)
        {
            // Operators group from the left and comparisons do not chain, so a right operand (and
            // either side of a comparison) of the same precedence is printed in parentheses.
            Left.Print(text, Precedence == PrecedenceComparison ? Precedence + 1 : Precedence);
            text.Append(' ').Append(Symbols[Kind]).Append(' ');
            Right.Print(text, Precedence + 1);
        }
    }
}
