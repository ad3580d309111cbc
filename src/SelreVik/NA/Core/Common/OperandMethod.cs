/*
 * Evaluates a user-typed formula at a point, parsing and computing in one pass. Each public
 * Operand overload creates a fresh Parser, so calls share no state. The one-variable form turns y
 * off, which makes "y" an unknown name. The Parser methods follow the grammar levels: Expression
 * calls Term, Term calls Factor, Factor calls Primary, and each one advances the shared cursor
 * _pos as it consumes characters. Evaluate rejects any text left after the top-level expression,
 * and every error is an Exception that quotes the formula as typed.
 */
using System;
using System.Globalization;

namespace SelreVik.NA.Core.Common
{
    /// <summary>
    /// 函数式求值：数（可带指数，如 1E-05）、变量 x 与 y、+ - * / ^、括号、正负号，
    /// 函数 sin cos tan asin acos atan exp ln lg sqrt abs，常数 pi 与 e
    /// </summary>
    public static class OperandMethod
    {
        /// <summary>
        /// 求函数式 fun 在 x 处的值
        /// </summary>
        public static double Operand(string fun, double x)
        {
            return new Parser(fun, x, double.NaN, false).Evaluate();
        }

        /// <summary>
        /// 求二元函数式 fun 在 (x, y) 处的值
        /// </summary>
        public static double Operand(string fun, double x, double y)
        {
            return new Parser(fun, x, y, true).Evaluate();
        }

        /// <summary>
        /// 递归下降求值：表达式 = 项 {(+|-) 项}，项 = 因子 {(*|/) 因子}，因子 = (+|-) 因子 | 幂，幂 = 基本量 [^ 因子]
        /// </summary>
        private class Parser
        {
            private readonly string _fun;
            /// <summary>
            /// Parsing runs over a lower-cased copy, so "SIN(X)" and "Pi" are accepted, while error
            /// messages quote _fun exactly as entered.
            /// </summary>
            private readonly string _text;
            private readonly double _x;
            private readonly double _y;
            private readonly bool _hasY;
            private int _pos;

            public Parser(string fun, double x, double y, bool hasY)
            {
                _fun = fun ?? string.Empty;
                _text = _fun.ToLowerInvariant();
                _x = x;
                _y = y;
                _hasY = hasY;
            }

            public double Evaluate()
            {
                double value = Expression();
                SkipBlank();
                // Without this check, "2 3" would quietly return 2; instead the leftover text is
                // reported.
                if (_pos < _text.Length)
                    throw Error("无法识别“" + _text.Substring(_pos) + "”");
                return value;
            }

            private double Expression()
            {
                double value = Term();
                // Next consumes the operator, so _text[_pos - 1] is the operator just read.
                // Looping from left to right makes subtraction left-associative: "8-3-2" gives 3.
                while (Next('+') || Next('-'))
                {
                    if (_text[_pos - 1] == '+')
                        value += Term();
                    else
                        value -= Term();
                }
                return value;
            }

            private double Term()
            {
                double value = Factor();
                // Division works the same way, so "8/4/2" gives 1. Dividing by zero follows double
                // rules and yields infinity or NaN rather than an error.
                while (Next('*') || Next('/'))
                {
                    if (_text[_pos - 1] == '*')
                        value *= Factor();
                    else
                        value /= Factor();
                }
                return value;
            }

            private double Factor()
            {
                // A sign sits above the power level, so "-2^2" is -(2^2) = -4. The exponent is
                // itself a Factor, so "2^-1" gives 0.5 and "2^3^2" groups to the right: 2^9 = 512.
                if (Next('+'))
                    return Factor();
                if (Next('-'))
                    return -Factor();
                double value = Primary();
                if (Next('^'))
                    value = Math.Pow(value, Factor());
                return value;
            }

            private double Primary()
            {
                SkipBlank();
                if (_pos >= _text.Length)
                    throw Error("缺少运算数");
                // c is read before Next('(') so that the number and letter checks below see the
                // first non-blank character.
                char c = _text[_pos];
                if (Next('('))
                {
                    double value = Expression();
                    if (!Next(')'))
                        throw Error("缺少“)”");
                    return value;
                }
                // A digit or '.' starts a number. In "2x" the parse therefore stops after 2 and
                // Evaluate reports the leftover x; a product needs an explicit *.
                if (char.IsDigit(c) || c == '.')
                    return Number();
                if (!char.IsLetter(c))
                    throw Error("无法识别“" + c + "”");

                int start = _pos;
                while (_pos < _text.Length && char.IsLetter(_text[_pos]))
                    _pos++;
                string name = _text.Substring(start, _pos - start);
                switch (name)
                {
                    // x, pi and e take no parentheses. y counts as a variable only in the
                    // two-variable overload; otherwise it falls through to the function check and
                    // is rejected.
                    case "x": return _x;
                    case "pi": return Math.PI;
                    case "e": return Math.E;
                }
                if (name == "y" && _hasY)
                    return _y;
                // Any other name must be followed by a parenthesized argument. The argument is
                // evaluated before the name is checked, so an unknown function is reported only
                // after its argument has been read.
                if (!Next('('))
                    throw Error("无法识别“" + name + "”");
                double arg = Expression();
                if (!Next(')'))
                    throw Error("缺少“)”");
                switch (name)
                {
                    case "sin": return Math.Sin(arg);
                    case "cos": return Math.Cos(arg);
                    case "tan": return Math.Tan(arg);
                    case "asin": return Math.Asin(arg);
                    case "acos": return Math.Acos(arg);
                    case "atan": return Math.Atan(arg);
                    case "exp": return Math.Exp(arg);
                    // ln is the natural logarithm and lg is base 10. Arguments outside the domain,
                    // such as ln(-1) or sqrt(-1), give NaN rather than an exception.
                    case "ln": return Math.Log(arg);
                    case "lg": return Math.Log10(arg);
                    case "sqrt": return Math.Sqrt(arg);
                    case "abs": return Math.Abs(arg);
                }
                throw Error("无法识别函数“" + name + "”");
            }

            /// <summary>
            /// 读一个数，如 3、2.5、.5、1e-05、1.5e+20
            /// </summary>
            private double Number()
            {
                int start = _pos;
                while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.'))
                    _pos++;
                // The exponent is consumed only when 'e' is followed by digits, optionally signed,
                // so "1e-05" is one number. Otherwise _pos stays before the 'e' and the number
                // ends there.
                if (_pos < _text.Length && _text[_pos] == 'e')
                {
                    int exp = _pos + 1;
                    if (exp < _text.Length && (_text[exp] == '+' || _text[exp] == '-'))
                        exp++;
                    if (exp < _text.Length && char.IsDigit(_text[exp]))
                    {
                        _pos = exp;
                        while (_pos < _text.Length && char.IsDigit(_text[_pos]))
                            _pos++;
                    }
                }
                string number = _text.Substring(start, _pos - start);
                double value;
                // Runs such as "1.2.3" get through the scanning loop but fail TryParse and are
                // reported here.
                if (!double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    throw Error("“" + number + "”不是有效的数");
                return value;
            }

            private bool Next(char c)
            {
                SkipBlank();
                // Next skips blanks first, so spaces are allowed between any two tokens.
                if (_pos < _text.Length && _text[_pos] == c)
                {
                    _pos++;
                    return true;
                }
                return false;
            }

            private void SkipBlank()
            {
                while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos]))
                    _pos++;
            }

            private Exception Error(string reason)
            {
                return new Exception("函数式“" + _fun + "”有误：" + reason + "。");
            }
        }
    }
}
