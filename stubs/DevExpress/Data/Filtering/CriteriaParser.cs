// Stand-in for the DevExpress criteria parser: reads the language described in CriteriaOperator.cs.
using System;
using System.Globalization;
using System.Text;

namespace DevExpress.Data.Filtering
{
    internal sealed class CriteriaParser
    {
        private enum TokenKind
        {
            End,
            Property,
            Text,
            Number,
            Word,
            Symbol
        }

        private readonly string source;
        private int position;
        private TokenKind kind;
        private string token;
        private object value;
        private int tokenStart;

        public CriteriaParser(string source)
        {
            this.source = source;
            Next();
        }

        public CriteriaOperator ParseAll()
        {
            CriteriaOperator result = ParseOr();
            if (kind != TokenKind.End)
            {
                throw Error("Unexpected '" + token + "'");
            }
            return result;
        }

        private CriteriaOperator ParseOr()
        {
            CriteriaOperator left = ParseAnd();
            while (IsWord("Or"))
            {
                Next();
                left = new BinaryOperator(left, ParseAnd(), OperatorKind.Or);
            }
            return left;
        }

        private CriteriaOperator ParseAnd()
        {
            CriteriaOperator left = ParseNot();
            while (IsWord("And"))
            {
                Next();
                left = new BinaryOperator(left, ParseNot(), OperatorKind.And);
            }
            return left;
        }

        private CriteriaOperator ParseNot()
        {
            if (IsWord("Not"))
            {
                Next();
                return new UnaryOperator(OperatorKind.Not, ParseNot());
            }
            return ParseComparison();
        }

        private CriteriaOperator ParseComparison()
        {
            CriteriaOperator left = ParseAdd();
            if (kind == TokenKind.Symbol)
            {
                OperatorKind? comparison = null;
                switch (token)
                {
                    case "=":
                    case "==":
                        comparison = OperatorKind.Equal;
                        break;
                    case "<>":
                    case "!=":
                        comparison = OperatorKind.NotEqual;
                        break;
                    case "<":
                        comparison = OperatorKind.Less;
                        break;
                    case "<=":
                        comparison = OperatorKind.LessOrEqual;
                        break;
                    case ">":
                        comparison = OperatorKind.Greater;
                        break;
                    case ">=":
                        comparison = OperatorKind.GreaterOrEqual;
                        break;
                }
                if (comparison.HasValue)
                {
                    Next();
                    return new BinaryOperator(left, ParseAdd(), comparison.Value);
                }
            }
            return left;
        }

        private CriteriaOperator ParseAdd()
        {
            CriteriaOperator left = ParseNegate();
            while (kind == TokenKind.Symbol && token == "+")
            {
                Next();
                left = new BinaryOperator(left, ParseNegate(), OperatorKind.Plus);
            }
            return left;
        }

        private CriteriaOperator ParseNegate()
        {
            if (kind == TokenKind.Symbol && token == "-")
            {
                Next();
                return new UnaryOperator(OperatorKind.Minus, ParseNegate());
            }
            return ParsePrimary();
        }

        private CriteriaOperator ParsePrimary()
        {
            CriteriaOperator result;
            switch (kind)
            {
                case TokenKind.Property:
                    result = new OperandProperty(token);
                    break;
                case TokenKind.Text:
                case TokenKind.Number:
                    result = new OperandValue(value);
                    break;
                case TokenKind.Word:
                    if (IsWord("True") || IsWord("False"))
                    {
                        result = new OperandValue(IsWord("True"));
                        break;
                    }
                    // Any word other than True or False fails here, so function calls such as Iif
                    // or IsNull, which DevExpress criteria text can use, are rejected by this
                    // stub.
                    throw Error("Unexpected '" + token + "'");
                case TokenKind.Symbol:
                    if (token != "(")
                    {
                        throw Error("Unexpected '" + token + "'");
                    }
                    Next();
                    result = ParseOr();
                    if (kind != TokenKind.Symbol || token != ")")
                    {
                        throw Error("')' expected");
                    }
                    break;
                default:
                    throw Error("Unexpected end of the criteria");
            }
            Next();
            return result;
        }

        private bool IsWord(string word)
        {
            return kind == TokenKind.Word && string.Equals(token, word, StringComparison.OrdinalIgnoreCase);
        }

        private CriteriaParserException Error(string message)
        {
            return new CriteriaParserException(message + " at position " + (tokenStart + 1) + " in: " + source);
        }

        private void Next()
        {
            while (position < source.Length && char.IsWhiteSpace(source[position]))
            {
                position++;
            }
            tokenStart = position;
            value = null;
            if (position >= source.Length)
            {
                kind = TokenKind.End;
                token = string.Empty;
                return;
            }

            char c = source[position];
            if (c == '[')
            {
                int end = source.IndexOf(']', position + 1);
                if (end < 0)
                {
                    throw Error("']' expected");
                }
                kind = TokenKind.Property;
                token = source.Substring(position + 1, end - position - 1).Trim();
                if (token.Length == 0)
                {
                    throw Error("Empty property name");
                }
                position = end + 1;
            }
            else if (c == '\'')
            {
                StringBuilder text = new StringBuilder();
                position++;
                while (true)
                {
                    if (position >= source.Length)
                    {
                        throw Error("Unterminated text");
                    }
                    if (source[position] == '\'')
                    {
                        if (position + 1 < source.Length && source[position + 1] == '\'')
                        {
                            text.Append('\'');
                            position += 2;
                            continue;
                        }
                        position++;
                        break;
                    }
                    text.Append(source[position++]);
                }
                kind = TokenKind.Text;
                token = text.ToString();
                value = token;
            }
            else if (char.IsDigit(c))
            {
                while (position < source.Length && char.IsDigit(source[position]))
                {
                    position++;
                }
                bool fraction = position + 1 < source.Length && source[position] == '.' && char.IsDigit(source[position + 1]);
                if (fraction)
                {
                    position++;
                    while (position < source.Length && char.IsDigit(source[position]))
                    {
                        position++;
                    }
                }
                kind = TokenKind.Number;
                token = source.Substring(tokenStart, position - tokenStart);
                value = ParseNumber(token, fraction);
            }
            else if (char.IsLetter(c))
            {
                while (position < source.Length && char.IsLetter(source[position]))
                {
                    position++;
                }
                kind = TokenKind.Word;
                token = source.Substring(tokenStart, position - tokenStart);
            }
            else
            {
                string two = position + 1 < source.Length ? source.Substring(position, 2) : null;
                if (two == "==" || two == "<>" || two == "!=" || two == "<=" || two == ">=")
                {
                    token = two;
                }
                else if ("+-=<>()".IndexOf(c) >= 0)
                {
                    token = c.ToString();
                }
                else
                {
                    token = c.ToString();
                    // Characters the DevExpress language uses, such as '*', '/' and '%' for
                    // arithmetic or '#' around date literals, end here with a
                    // CriteriaParserException in this stub.
                    throw Error("Unexpected '" + token + "'");
                }
                kind = TokenKind.Symbol;
                position += token.Length;
            }
        }

        private object ParseNumber(string text, bool fraction)
        {
            int intValue;
            long longValue;
            decimal decimalValue;
            if (!fraction && int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out intValue))
            {
                return intValue;
            }
            if (!fraction && long.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out longValue))
            {
                return longValue;
            }
            if (decimal.TryParse(text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimalValue))
            {
                return decimalValue;
            }
            throw Error("Number out of range '" + text + "'");
        }
    }
}
