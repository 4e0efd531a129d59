/*
 * Holds a string name/value pair, the unit that Res.Write joins into a reply and Res.Read returns.
 * The P overloads build one from text, from a decimal through its current-culture ToString, or
 * from a bool as "1" or "0".
 */
using System;

namespace Commons
{
    public class R
    {
        public string name;
        public string value;

        public R()
        {
        }

        public static R P(string name, string value)
        {
            R rr = new R();
            rr.name = name;
            rr.value = value;
            return rr;
        }

        public static R P(string name, decimal value)
        {
            R rr = new R();
            rr.name = name;
            rr.value = value.ToString();
            return rr;
        }

        public static R P(string name, Boolean value)
        {
            R rr = new R();
            rr.name = name;
            rr.value = value ? "1" : "0";
            return rr;
        }
    }
}
