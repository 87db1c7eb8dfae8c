/*
 * Converts an infix formula into a postfix token list and collects its integer atoms, each
 * starting false, for CalculateFormula. The tokenizer splits the text at operators and parentheses
 * and keeps them as tokens. ToPasvandiString then sends operands to an output buffer and operators
 * through a stack. LastPeriorty decides whether a new operator is simply stacked or first flushes
 * the operators that bind tighter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Logic;

namespace Logic
{
    public class FormulaDetect
    {
        static List<string> Adat = new List<string>()
        {
            ">","!","|","&"
        };
        /// <summary>
        /// Each integer atom id maps to false; CalculateFormula mutates this same object while
        /// enumerating.
        /// </summary>
        public Dictionary<int, bool> AtomicDictionary { get; private set; }
        public List<string> FormulaStack { get; private set; }

        public FormulaDetect(string Formula)
        {
            var P = ToPasvandiString(Formula);
            AtomicDictionary = P.Item2;
            FormulaStack = P.Item1;
        }
        private static Tuple<List<string>, Dictionary<int, bool>> ToPasvandiString(string str)
        {
            // The separator string doubles as the operator set; with true, each separator
            // character comes back as its own token.
            StringTokenizer ST = new StringTokenizer(str, ">!|&()=", true);
            Stack<string> Operators = new Stack<string>(ST.Count);
            StringBuilder sb = new StringBuilder(str.Length);
            Dictionary<int, bool> Atomic = new Dictionary<int, bool>();
            int LastPeriorty = 0;
            while (ST.HasToken())
            {
                string c = ST.NextToken();
                // Any unranked token is an operand, but only integers get a dictionary entry, so T
                // or B pass through unregistered.
                if (GetPeriorty(c) == -1)
                {
                    int a = -1;
                    if (int.TryParse(c, out a))
                    {
                        if (!Atomic.ContainsKey(a))
                            Atomic.Add(a, false);
                    }
                    sb.Append(c + " ");
                }
                else if (c == "(")
                {
                    Operators.Push(c);
                    // A rank of 0 lets the first operator inside the group be pushed directly.
                    LastPeriorty = 0;
                }
                else if (c == ")")
                {
                    // Flushes the group's operators; a ')' with no matching '(' empties the stack,
                    // and Pop then throws InvalidOperationException.
                    string q = Operators.Pop();
                    while (q != "(")
                    {
                        sb.Append(q + " ");
                        q = Operators.Pop();
                    }
                    // Resets LastPeriorty to the operator now on top; if the stack is empty, it
                    // keeps its previous value.
                    if (Operators.Count > 0)
                    {
                        c = Operators.Pop();
                        LastPeriorty = GetPeriorty(c);
                        Operators.Push(c);
                    }
                }
                else
                {
                    // An operator of equal or higher rank is stacked without flushing, so
                    // equal-rank operators group to the right: 1&2|3 gives 1 2 3 | &, i.e.
                    // 1&(2|3). A lower rank flushes: 1&2>3 gives 1 2 & 3 >.
                    if (GetPeriorty(c) >= LastPeriorty)
                    {
                        LastPeriorty = GetPeriorty(c);
                        Operators.Push(c);
                    }
                    else
                    {
                        // A lower-precedence operator pops only the pending operators that bind
                        // tighter than itself; '(' ranks 0, so it stops there.
                        while (Operators.Count > 0 && GetPeriorty(Operators.Peek()) > GetPeriorty(c))
                        {
                            sb.Append(Operators.Pop() + " ");
                        }
                        Operators.Push(c);
                        LastPeriorty = GetPeriorty(c);
                    }
                }
            }
            // Remaining operators are emitted top first.
            while (Operators.Count > 0)
            {
                sb.Append(Operators.Pop() + " ");
            }
            // Each emitted token was followed by a space, so splitting and dropping empty entries
            // yields the token list.
            return new Tuple<List<string>, Dictionary<int, bool>>(sb.ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList(), Atomic);
        }
        private static int GetPeriorty(string c)
        {
            // '&' and '|' share one precedence level. '!' binds tightest, then '&'/'|', then '>',
            // then '='.
            if ("=".Contains(c)) return 1;
            else if (">".Contains(c)) return 2;
            else if ("&|".Contains(c)) return 3;
            else if ("!".Contains(c)) return 4;
            else if ("()".Contains(c)) return 0;
            else return -1;
        }
    }
}
