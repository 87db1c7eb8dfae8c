/*
 * Splits a string into tokens at any of a set of separator characters, doing all the work in the
 * constructor and then handing the tokens out in order from a queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Logic
{
    internal class StringTokenizer
    {
        private string str;
        private string sep;
        private bool consep;
        private Queue<string> q = new Queue<string>(100);
        public StringTokenizer(string Value, string Seperator, bool ContainSeperator = false)
        {
            str = Value;
            sep = Seperator;
            consep = ContainSeperator;
            Token();
        }
        private void Token()
        {
            StringBuilder tmp = new StringBuilder(100);
            foreach (char cha in str)
            {
                // A separator ends the current run, and consecutive separators give no empty
                // tokens; with consep, each separator is also queued as a one-character token.
                if (sep.Contains(cha.ToString()))
                {
                    if (tmp.Length > 0) q.Enqueue(tmp.ToString());
                    tmp.Remove(0, tmp.Length);
                    if (consep)
                        q.Enqueue(cha.ToString());
                }
                else
                    tmp.Append(cha);
            }
            // Queues any text after the last separator.
            if (tmp.Length > 0) q.Enqueue(tmp.ToString());
        }
        public int Count
        {
            // Counts the tokens not yet taken, so it falls as NextToken is called.
            get { return q.Count; }
        }
        public bool HasToken()
        {
            return q.Count > 0;
        }
        public string NextToken()
        {
            // Throws InvalidOperationException when no tokens remain, so check HasToken first.
            return q.Dequeue();
        }
    }
}
