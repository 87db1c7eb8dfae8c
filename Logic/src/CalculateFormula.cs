/*
 * Decides whether a propositional formula is true under every assignment and reports an
 * assignment; the formula is held as a postfix token list over integer atom ids. Detect gets the
 * postfix list and an all-false atom dictionary from FormulaDetect. IsAlwaysTrue then alternates
 * two steps: Calculate reduces a copy of the list using the current values, and Count steps the
 * shared dictionary to the next assignment like a binary counter. The dictionary is the only state
 * they share, so CounterExpample must run after IsAlwaysTrue to show where it stopped.
 */
using Logic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Logic
{
    public class CalculateFormula
    {
        /// <summary>
        /// Keeps the caller's dictionary object itself, so enumeration changes the values the
        /// caller sees.
        /// </summary>
        public CalculateFormula(Dictionary<int, bool> AtomicDictionary, List<string> Formula)
        {

            Dictionary = AtomicDictionary;
            // Only keys 0 or above are enumerated, in ascending order, so Counter[0] is the lowest
            // id and acts as the least significant bit; a negative id keeps its starting value.
            Counter = (from a in Dictionary
                       where a.Key >= 0
                       orderby a.Key
                       select a.Key).ToArray();
            this.Formula = Formula;
        }
        public Dictionary<int, bool> Dictionary { get; private set; }
        public List<string> Formula { get; private set; }

        public int[] Counter { get; private set; }
        /// <summary>
        /// T and B are the result tokens written by ToToken; any other token must be an integer key
        /// present in Dictionary, otherwise Parse or the lookup throws.
        /// </summary>
        private bool GetValue(string a)
        {
            if (a == "T")
                return true;
            else if (a == "B")
                return false;
            else
            {
                int b = int.Parse(a);
                return Dictionary[b];
            }
        }
        /// <summary>
        /// Operands are integers and the T/B result tokens; Calculate treats every other token as
        /// an operator.
        /// </summary>
        private bool IsAtomic(string a)
        {
            int b = -1;
            return int.TryParse(a, out b) || a == "B" || a == "T";
        }
        /// <summary>
        /// Equivalence a=b is parsed as an operator like the others, so it may be nested or
        /// repeated.
        /// </summary>
        public static Tuple<bool, string> IsTotology(string str)
        {
            str.Replace(" ", "");
            return Detect(str);

        }

        /// <summary>
        /// Builds a fresh postfix form and assignment for the check.
        /// </summary>
        private static Tuple<bool, string> Detect(string str)
        {
            FormulaDetect detect = new FormulaDetect(str);
            CalculateFormula C = new CalculateFormula(detect.AtomicDictionary, detect.FormulaStack);
            // Arguments are evaluated left to right, so CounterExpample reads the dictionary after
            // IsAlwaysTrue has stopped on it.
            return new Tuple<bool, string>(C.IsAlwaysTrue(), C.CounterExpample());
        }
        private bool Calculate()
        {
            // Works on a copy so Formula stays intact for the next assignment.
            List<string> _Formula = Formula.ToList();
            // Finds the leftmost operator, replaces it with its result token, removes its
            // operands, then restarts the scan; e.g. with 1=T and 2=F, [1,2,&,!] becomes [B,!] and
            // then [T], giving true.
            for (int i = 1; i < _Formula.Count; i++)
            {
                if (!IsAtomic(_Formula[i]))
                {
                    if (_Formula[i] == "!")
                    {
                        _Formula[i] = Func(_Formula[i], _Formula[i - 1]).ToToken();
                        _Formula.RemoveAt(i - 1);
                    }
                    else
                    {
                        // The two tokens before a binary operator are its operands: i-2 is the
                        // left side and i-1 the right, which matters for '>'.
                        _Formula[i] = Func(_Formula[i], _Formula[i - 2], _Formula[i - 1]).ToToken();
                        _Formula.RemoveRange(i - 2, 2);
                    }
                    // Setting 0 lets the loop's increment resume at 1 on the shortened list.
                    i = 0;
                }

            }
            // Reached when operands are left over, e.g. [1,2] with no operator.
            if (_Formula.Count != 1)
                throw new Exception("یه چیز عجیب!");
            return GetValue(_Formula[0]);
        }

        private bool Func(string opt, string a, string b)
        {
            bool _a = GetValue(a);
            bool _b = GetValue(b);
            // '>' is implication: it is false only when a is true and b is false.
            if (opt == ">") return !_a | _b;
            else if (opt == "=") return _a == _b;
            else if (opt == "|") return _a | _b;
            else if (opt == "&") return _a & _b;
            else throw new NotSupportedException();
        }
        private bool Func(string opt, string a)
        {
            if (opt == "!") return !GetValue(a);
            else throw new NotSupportedException();
        }
        /// <summary>
        /// Returns false at the first falsifying assignment and leaves it in Dictionary. Count
        /// returns true only when it wraps from all true back to all false, so a full pass of 2^n
        /// assignments needs the enumerated keys to start false, as FormulaDetect supplies. With no
        /// atoms, one evaluation is made.
        /// </summary>
        public bool IsAlwaysTrue()
        {
            do
            {
                if (!Calculate())
                    return false;
            } while (!Count());
            return true;
        }

        /// <summary>
        /// Lists every key, including negative ones, as id=True/False, e.g. [1=True,2=False]; after
        /// a true result this is the wrapped all-false assignment.
        /// </summary>
        public string CounterExpample()
        {
            return string.Format("[{0}]", string.Join(",", from a in Dictionary
                                                           select string.Format("{0}={1}", a.Key, a.Value)));
        }

        private bool Count()
        {
            if (Counter.Length == 0)
                return true;
            return Count(Counter.Length - 1);
        }
        /// <summary>
        /// Recurses down to Counter[0] first; each level flips its key and passes a carry upward
        /// only when it turned true to false. E.g. keys 1,2 go FF, TF, FT, TT, then back to FF with
        /// true returned.
        /// </summary>
        private bool Count(int a)
        {
            if (a == 0)
            {
                if (Dictionary[Counter[a]])
                {
                    Dictionary[Counter[a]] = false;
                    return true;
                }
                else
                {
                    Dictionary[Counter[a]] = true;
                    return false;
                }
            }
            else
            {
                bool b = Count(a - 1);
                if (b)
                {
                    if (Dictionary[Counter[a]])
                    {
                        Dictionary[Counter[a]] = false;
                        return true;
                    }
                    else
                    {
                        Dictionary[Counter[a]] = true;
                        return false;
                    }
                }
                else
                    return b;
            }
        }




    }
}
