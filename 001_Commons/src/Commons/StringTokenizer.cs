/*
 * Splits a string on a separator string and hands the tokens out one at a time through hasNext and
 * next, with ReStart going back to the first token. The constructor does all the splitting up
 * front into an array, and the other fields then only track the read position. Null or empty input
 * yields no tokens at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Commons
{
    public class StringTokenizer
    {
        private bool has_next;
        private string[] _arr;
        private int current;

        public StringTokenizer(string inStr, string seperator)
        {
            // Computed before the loop because inStr is cut down as tokens are taken; a trailing
            // separator later adds one empty final token.
            bool ends = inStr != null && inStr.EndsWith(seperator);

            if (inStr == null)
                has_next = false;

            else if (inStr.Equals(""))
            {
                has_next = false;
            }
            else
            {
                List<string> subStrings = new List<string>();

                // Trace for "a,b,c" with ",": the loop takes "a" and leaves "b,c", then takes "b"
                // and leaves "c", which has no separator and is added whole, giving a, b, c. A
                // leading separator produces an empty first token.
                int nextSep = inStr.IndexOf(seperator);
                bool stillNewToken = (nextSep >= 0);

                if (stillNewToken)
                {
                    while (stillNewToken)
                    {
                        string Token = inStr.Substring(0, nextSep);
                        subStrings.Add(Token);

                        // The separator is the last thing left in the text, so the loop stops and
                        // the ends flag supplies the empty final token; "a,b," yields a, b and "".
                        if (nextSep == inStr.Length - seperator.Length)
                        {
                            stillNewToken = false;

                            break;
                        }
                        else if (nextSep < inStr.Length)
                        {
                            inStr = inStr.Substring(nextSep + seperator.Length);
                            nextSep = inStr.IndexOf(seperator);
                            stillNewToken = (nextSep >= 0);

                            if (!stillNewToken)
                                subStrings.Add(inStr);
                        }
                        else
                        {
                            break;
                        }
                    }
                    if (ends)
                        subStrings.Add("");
                }
                else
                {
                    // With no separator in the input, the whole string is the only token.
                    subStrings.Add(inStr);
                }

                _arr = subStrings.ToArray();

                if (_arr.Length > 0)
                {
                    has_next = true;
                    current = 0;
                }
                else
                {
                    has_next = false;
                }

            }

        }
        /// <summary>
        /// Stays 0 for null or empty input, where _arr is never assigned.
        /// </summary>
        public int Count
        {
            get
            {
                if (_arr == null)
                    return 0;

                return _arr.Length;
            }
        }

        public bool hasNext()
        {
            return has_next;
        }

        /// <summary>
        /// Advances the position first and then returns the previous slot. It clears has_next once
        /// the last token has been handed out, so the next call throws.
        /// </summary>
        public string next()
        {
            if (hasNext())
            {
                current++;
                if (_arr.Length == current)
                    has_next = false;

                return _arr[current - 1];
            }
            else
            {
                throw new Exception("عدم وجود عنصر بعدی در بین متغیرها");
            }
        }

        /// <summary>
        /// Goes back to the first token so the same tokens can be read again, without splitting the
        /// string a second time.
        /// </summary>
        public void ReStart()
        {
            if (_arr == null)
            {
                has_next = false;
                current = 0;
            }
            else
            {
                if (_arr.Length > 0)
                {
                    has_next = true;
                    current = 0;
                }
                else
                {
                    has_next = false;
                }
            }

        }
    }
}
