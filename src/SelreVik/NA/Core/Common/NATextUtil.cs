/*
 * Turns user text into numbers and numbers back into text for the numerical routines. ReadRows
 * does all the reading: it splits the input into lines, splits each line on the separator set,
 * parses each item with NAUtil.ValReadFraction and drops blank lines. ReadMatrix, TxtA and
 * ReadTable then shape those rows into a square or augmented matrix, a flat vector, or a two- or
 * three-row function table. On output, FormatArray rounds every value with NAUtil.FractionDigit,
 * so the shared ConfigValue.FractionDigits setting decides both the digits shown and the column
 * width. Parse and shape errors are raised as an Exception whose message names the offending line
 * or row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SelreVik.NA.Core.Common
{
    /// <summary>
    /// 输入文本的读取与输出文本的格式化。
    /// 输入：矩阵每行一行，数之间用空格、Tab或逗号（半角或全角）分隔，数可为负数、小数或分数（如1/3），空行忽略。
    /// </summary>
    public static class NATextUtil
    {
        /// <summary>
        /// The set includes the full-width comma and the ideographic space, so text typed with a
        /// Chinese input method splits the same way as ASCII text; the regex in FormatText lists
        /// the same five characters and must be kept in step with this array.
        /// </summary>
        private static readonly char[] Separators = new char[] { ' ', '\t', ',', '，', '　' };

        /// <summary>
        /// 读取各行的数，忽略空行
        /// </summary>
        private static List<double[]> ReadRows(string input)
        {
            List<double[]> rows = new List<double[]>();
            // Listing "\r\n" first keeps a Windows line break from producing an extra empty line;
            // null input becomes a single empty line, which ends in the no-data exception.
            string[] lines = (input ?? string.Empty).Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            for (int i = 0; i < lines.Length; i++)
            {
                // RemoveEmptyEntries collapses runs of separators, so "1,, 2" yields two items and
                // a line holding only separators counts as blank.
                string[] items = lines[i].Split(Separators, StringSplitOptions.RemoveEmptyEntries);
                if (items.Length == 0)
                    continue;
                double[] row = new double[items.Length];
                for (int j = 0; j < items.Length; j++)
                {
                    try
                    {
                        row[j] = NAUtil.ValReadFraction(items[j]);
                    }
                    catch (Exception ex)
                    {
                        // i indexes the raw lines, so the reported line number also counts skipped
                        // blank lines and matches what the user sees.
                        throw new Exception("第 " + (i + 1) + " 行第 " + (j + 1) + " 个数有误：" + ex.Message);
                    }
                }
                rows.Add(row);
            }
            if (rows.Count == 0)
                throw new Exception("没有输入数据。");
            return rows;
        }

        /// <summary>
        /// 读取矩阵：各行数的个数相同，每行 columns(n) 个数
        /// </summary>
        private static double[,] ReadMatrix(string input, int extraColumns, string name)
        {
            List<double[]> rows = ReadRows(input);
            int n = rows.Count;
            // The number of non-blank rows fixes n; for an augmented matrix with 3 rows, every row
            // must hold 4 numbers.
            double[,] A = new double[n, n + extraColumns];
            for (int i = 0; i < n; i++)
            {
                // Rows are checked in order, so the first row of the wrong length is the one
                // reported.
                if (rows[i].Length != n + extraColumns)
                {
                    throw new Exception(string.Format("{0}有 {1} 行，每行应有 {2} 个数，而第 {3} 行有 {4} 个数。",
                        name, n, n + extraColumns, i + 1, rows[i].Length));
                }
                for (int j = 0; j < n + extraColumns; j++)
                    A[i, j] = rows[i][j];
            }
            return A;
        }

        /// <summary>
        /// 读取 n 行 n+1 列的增广矩阵
        /// </summary>
        public static double[,] ReadDataAA(string input)
        {
            return ReadMatrix(input, 1, "增广矩阵");
        }

        /// <summary>
        /// 读取 n 行 n 列的方阵
        /// </summary>
        public static double[,] ReadDataToMatrix(string input)
        {
            return ReadMatrix(input, 0, "方阵");
        }

        /// <summary>
        /// 读取向量：所有行的数依次排列
        /// </summary>
        public static double[] TxtA(string input)
        {
            // Row boundaries are ignored: "1 2\n3" and "1 2 3" both give {1, 2, 3}.
            List<double> values = new List<double>();
            foreach (double[] row in ReadRows(input))
                values.AddRange(row);
            return values.ToArray();
        }

        /// <summary>
        /// 向量写为一行文本，TxtA 可读回
        /// </summary>
        public static string VectorToText(double[] values)
        {
            string[] items = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
                items[i] = values[i].ToString("R", CultureInfo.InvariantCulture);
            return string.Join(" ", items);
        }

        /// <summary>
        /// 矩阵每行一行，各数按计算设置的小数位数右对齐于等宽的列中
        /// </summary>
        public static string FormatArray(double[,] values)
        {
            // One width serves every cell so that columns line up. It is the length of the longest
            // rounded value's text plus four spaces; for example, values 1.5 and -12.25 give a
            // width of 6 + 4 = 10.
            int width = Width(values);
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < values.GetLength(0); i++)
            {
                if (i > 0)
                    builder.Append("\r\n");
                for (int j = 0; j < values.GetLength(1); j++)
                    builder.Append(Cell(values[i, j], width));
            }
            return builder.ToString();
        }

        /// <summary>
        /// 向量写在一行，格式同 FormatArray
        /// </summary>
        public static string FormatVector(double[] values)
        {
            return FormatArray(ToRows(values, 1));
        }

        /// <summary>
        /// 向量每个数一行，格式同 FormatArray
        /// </summary>
        public static string FormatVectorToVerticalText(double[] values)
        {
            return FormatArray(ToRows(values, values.Length));
        }

        private static double[,] ToRows(double[] values, int rows)
        {
            // columns is values.Length / rows, so rows = 1 gives a single row and rows =
            // values.Length gives a single column. The zero guard covers an empty vector in the
            // vertical case, where the fill loop then does not run.
            int columns = rows == 0 ? 0 : values.Length / rows;
            double[,] array = new double[rows, columns];
            for (int i = 0; i < values.Length; i++)
                array[i / columns, i % columns] = values[i];
            return array;
        }

        private static int Width(double[,] values)
        {
            int width = 0;
            foreach (double v in values)
                width = Math.Max(width, NAUtil.FractionDigit(v).ToString().Length);
            return width + 4;
        }

        private static string Cell(double value, int width)
        {
            return NAUtil.FractionDigit(value).ToString().PadLeft(width);
        }

        /// <summary>
        /// 每一串分隔符（空格、Tab、逗号，半角或全角）变为一个逗号，并去掉首尾的分隔符
        /// </summary>
        public static string FormatText(string text)
        {
            // Trimming the separators first keeps a leading or trailing run from turning into a
            // stray comma, so " 1， 2 " becomes "1,2".
            return Regex.Replace((text ?? string.Empty).Trim(Separators), "[ \t,，　]+", ",");
        }

        /// <summary>
        /// 函数表：第一行为 x 的值，第二行为 y 的值（个数由调用者检查）
        /// </summary>
        public static void FunTable(string input, ref double[] X, ref double[] Y)
        {
            // Only the number of rows is checked here; X and Y may differ in length.
            List<double[]> rows = ReadTable(input, 2, "函数表应为两行：第一行为x的值，第二行为f(x)的值。");
            X = rows[0];
            Y = rows[1];
        }

        /// <summary>
        /// 埃尔米特插值的函数表：x 的值、f(x) 的值、f(x) 的导数值各一行
        /// </summary>
        public static void HermiteFunTable(string input, ref double[] X, ref double[] Y, ref double[] DY)
        {
            List<double[]> rows = ReadTable(input, 3, "函数表应为三行：第一行为x的值，第二行为f(x)的值，第三行为f(x)的导数值。");
            X = rows[0];
            Y = rows[1];
            DY = rows[2];
        }

        private static List<double[]> ReadTable(string input, int count, string message)
        {
            List<double[]> rows = ReadRows(input);
            if (rows.Count != count)
                throw new Exception(message);
            return rows;
        }
    }
}
