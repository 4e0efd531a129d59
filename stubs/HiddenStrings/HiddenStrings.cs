// Stand-in for the obfuscator's runtime that decodes the code's hidden strings and resources
// (A.CE.M(int) and A.BE.C(int)). That runtime is not part of this source. This stand-in holds no
// table and decodes nothing: every call throws NotSupportedException naming the id it was asked for.
using System;

namespace A
{
    public static class CE
    {
        public static string M(int id)
        {
            throw new NotSupportedException("Hidden string " + id + " (A.CE.M): the obfuscator's runtime is not in this source.");
        }
    }

    public static class BE
    {
        public static int C(int id)
        {
            throw new NotSupportedException("Hidden value " + id + " (A.BE.C): the obfuscator's runtime is not in this source.");
        }
    }
}
