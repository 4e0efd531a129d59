/*
 * Evaluates arithmetic expressions with NCalc and recognises the calls RND(, IDN(, NDN(, NQA( and
 * FMT(, each taking one argument written as '@' followed by an identifier. GetFunctions pulls
 * these calls out of an expression, and GetVariableIds turns them into numeric ids. IsValid checks
 * an expression by replacing each call with random numbers and evaluating the result.
 * GetSqlEquvalentFunction maps each call prefix to the replacement function name it pairs with.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Commons
{
    public class MathEvaluator
    {
        /// <summary>
        /// Failures come back as the exception message in Error, with a result of 0. Because 0 is
        /// also a valid result, callers must check Error. For example, "2*(3+1)" gives 8 and an
        /// empty Error.
        /// </summary>
        public static decimal Evaluate(string input, ref string Error)
        {
            Error = "";
            NCalc.Expression e = null;
            try
            {
                e = new NCalc.Expression(input);
                e.EvaluateParameter += delegate(string name, NCalc.ParameterArgs args)
                        {
                            if (name == "pi")
                                args.Result = 3.14;
                        };

                return Convert.ToDecimal(e.Evaluate());
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return 0;
            }
        }

        public static List<long> GetVariableIds(string expr, ref bool HasError)
        {
            HasError = false;
            List<long> VarIds = new List<long>();
            List<string> functions = GetFunctions(expr, ref HasError);

            if (HasError)
                return VarIds;
            foreach (string f in functions)
            {
                VarIds.Add(Convert.ToInt64(f.Substring(5, f.Length - 6)));
            }
            return VarIds;
        }
        private static string GetNextFunction(string expr, string func)//RND(
        {
            int chpos = expr.IndexOf(func) + func.Length;
            if (chpos >= expr.Length)
                return "";
            // The character right after func must be '@'.
            if (!expr.Substring(chpos, 1).Equals("@"))
            {
                return "";
            }
            chpos = chpos + 1;
            if (chpos >= expr.Length)
            {
                return "";
            }
            if (expr.Substring(chpos, 1).Equals(")"))
            {
                return "";
            }
            string allowed = "QWERTYUIOPASDFGHJKLZXCVBNMqwertyuiopasdfghjklzxcvbnm1234567890_.";
            string FuncID = "";
            // Collects identifier characters one by one. Running off the end of the text without
            // reaching ')' counts as malformed.
            while (allowed.Contains(expr.Substring(chpos, 1)))
            {
                FuncID = FuncID + expr.Substring(chpos, 1);
                chpos = chpos + 1;
                if (chpos >= expr.Length)
                    return "";
            }
            if (FuncID.Equals(""))
            {
                return "";
            }
            if (expr.Substring(chpos, 1).Equals(")"))
            {
                string sqlFunc = func + "@" + FuncID + ")";
                return sqlFunc;
            }
            return "";
        }

        public static string GetSqlEquvalentFunction(string func)
        {
            switch (func)
            {
                case "RND(":
                    return "ACCRounding(";
                case "IDN(":
                    return "IDNRounding(";
                case "NDN(":
                    return "NDNRounding(";
                case "NQA(":
                    return "NQARounding(";
                case "FMT(":
                    return "FormatNumber(";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Each found call is replaced in the local copy by a random 10-digit number, so the while
        /// loop moves on to the next occurrence. Identical calls are all replaced at once and
        /// listed only once. A digits-only replacement cannot recreate a prefix, so the loop ends.
        /// The first malformed call sets HasError and returns the calls found so far.
        /// </summary>
        public static List<string> GetFunctions(string expr, ref bool HasError)
        {
            HasError = false;
            Random r = new Random();
            List<string> functions = new List<string>();
            List<string> possibleFunctions = new List<string>() { "RND(", "IDN(", "NDN(", "NQA(", "FMT(" };
            foreach (string pf in possibleFunctions)
            {
                while (expr.Contains(pf))
                {
                    string f = GetNextFunction(expr, pf);
                    if (f.Equals(""))
                    {
                        HasError = true;
                        return functions;
                    }
                    functions.Add(f);
                    expr = expr.Replace(f, Convert.ToString(r.Next(1000000000, 2147483646)));
                }
            }
            return functions;
        }

        /// <summary>
        /// When calls are present, the expression is evaluated 21 times (loopcount 0 to 20), each
        /// time with fresh random 9-digit numbers, and any error returns false. A failure that
        /// depends on the substituted values therefore gets several chances to show. Without calls,
        /// one evaluation decides.
        /// </summary>
        public static bool IsValid(string input)
        {
            bool HasError = false;
            List<string> functions = GetFunctions(input, ref HasError);
            if (HasError)
                return false;
            if (functions.Count > 0)
            {
                Random r = new Random();
                int loopcount = 0;
                while (loopcount <= 20)
                {
                    loopcount =loopcount+ 1;
                    string OrgInput = input;
                    foreach (string f in functions)
                    {
                        input = input.Replace(f, Convert.ToString(r.Next(100000000, 999999999)));
                    }

                    string error = "";
                    decimal val = Evaluate(input, ref error);
                    if (!error.Equals(""))
                        return false;
                    // Restores the original text so the next round replaces the calls again,
                    // rather than finding them already gone.
                    input = OrgInput;
                }
                return true;
            }
            else
            {
                string error = "";
                decimal val = Evaluate(input, ref error);
                if (!error.Equals(""))
                    return false;
                return true;
            }
        }

    }
}
