using System;

namespace SelreVik.NA.Core.Common
{
    /// <summary>
    /// 函数式求值
    /// </summary>
    public static class OperandMethod
    {
        public static double Operand(string fun, double x) { throw new NotImplementedException("Reading and writing the numbers, the expression evaluator, and the matrix checks"); }
    }
}
