/*
 * Writes and reads a flat text reply format of name/value pairs. Pairs are separated by
 * MAIN_SEPERATOR, and each name is separated from its value by SUB_SEPERATOR. Write always puts a
 * Stat pair first. Read returns every pair, sets IsOk from the Stat entry and sets msg from the
 * Msg entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Commons
{
    public class Res
    {
        public Res()
        {
        }

        public static string MAIN_SEPERATOR = "\u00070";
        public static string SUB_SEPERATOR = "\u00071";
        public static string SUB_SEPERATOR2 = "\u00072";
        public static string SUB_SEPERATOR3 = "\u00073";
        public static string SUB_SEPARATOR4 = "\u00074";

        /// <summary>
        /// Example: Write(true, [R.P("Id", 5)]) gives Stat, SUB, ok, MAIN, Id, SUB, 5. A null
        /// Params writes only the Stat pair.
        /// </summary>
        static public string Write(bool IsOk, R[] Params)
        {
            string result = "Stat" + Res.SUB_SEPERATOR + (IsOk ? "ok" : "err");

            if (Params != null)
                foreach (R par in Params)
                {
                    result += Res.MAIN_SEPERATOR + par.name + Res.SUB_SEPERATOR + par.value;
                }

            return result;
        }

        /// <summary>
        /// IsOk follows the last Stat entry and msg the last Msg entry. Without a Msg entry, msg
        /// becomes the no-reply text even when Stat is ok. Null or empty text, and "timeout" in any
        /// letter case, return no pairs with IsOk false.
        /// </summary>
        static public List<R> Read(string Response, ref bool IsOk, ref string msg)
        {
            IsOk = false;
            msg = null;

            List<R> result = new List<R>();

            if (Response == null)
                Response = "";

            if (Response.Equals(""))
            {
                msg = "سرویس دهنده پاسخی به درخواست ارسالی ارائه نکرده است";
                return result;
            }
            else if (Response.ToLower().Equals("timeout"))
            {
                msg = "عدم ارائه پاسخ در مهلت تعیین شده توسط سرویس دهنده";
                return result;
            }

            bool foundStat = false;
            bool foundMsg = false;
            StringTokenizer matn = new StringTokenizer(Response, Res.MAIN_SEPERATOR);
            while (matn.hasNext())
            {
                // Each piece between MAIN_SEPERATOR tokens is split again on SUB_SEPERATOR; its
                // first two tokens become the name and the value.
                StringTokenizer tok = new StringTokenizer(matn.next(), Res.SUB_SEPERATOR);
                R rr = new R();
                rr.name = tok.next();
                rr.value = tok.next();

                result.Add(rr);

                if (rr.name.Equals("Stat"))
                {
                    if (rr.value.Equals("ok"))
                        IsOk = true;
                    else
                        IsOk = false;

                    foundStat = true;
                }
                else if (rr.name.Equals("Msg"))
                {
                    msg = rr.value;
                    foundMsg = true;
                }
            }

            if (!foundMsg)
            {
                msg = "سرویس دهنده پاسخی به درخواست ارسالی ارائه نکرده است";
            }

            return result;
        }
    }
}
