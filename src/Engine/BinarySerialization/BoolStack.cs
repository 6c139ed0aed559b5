/*
 * Keeps a nesting counter per key: each set increments the key's count, each reset decrements it
 * but never below zero, and a key reads true while its count is above zero.
 */
using System.Collections.Generic;

namespace Slps.Engine
{
    internal class BoolStack
    {
        public void SetBoolValueInStack(string key)
        {
            var count = GetCount(key) + 1;
            SetCount(key, count);
        }

        public void ResetBoolStackValue(string key)
        {
            // Resetting an unknown key stores a count of 0 for it.
            var count = GetCount(key);
            if (count > 0)
            {
                count--;
            }

            SetCount(key, count);
        }

        public bool GetBoolStackValue(string key)
        {
            return GetCount(key) > 0;
        }

        private void SetCount(string key, int count)
        {
            m_Counters[key] = count;
        }

        private int GetCount(string key)
        {
            int count;
            if (!m_Counters.TryGetValue(key, out count))
            {
                return 0;
            }

            return count;
        }

        private readonly Dictionary<string, int> m_Counters = new Dictionary<string, int>();
    }
}
