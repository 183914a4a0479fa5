/*
 * Presents a native CSCollection as a list of CSFreeDaySet objects, with a count, lookup by index
 * or name, and enumeration. The class does not implement IEnumerable, but its public GetEnumerator
 * still lets foreach work through the language's pattern, and the elements are yielded typed as
 * object.
 */
using System.Collections;

namespace Mops;

public class CSFreeDaySets
{
    private readonly CSCollection _FreeDaySets;

    internal CSFreeDaySets(CSCollection content)
    {
        _FreeDaySets = content;
    }

    public IEnumerator GetEnumerator() => new CSFreeDaySetsEnumerator(this);

    public int Count => (int)_FreeDaySets.getCount();

    /// <summary>
    /// The as cast yields null instead of throwing when the element at that position is not a
    /// CSFreeDaySet.
    /// </summary>
    public CSFreeDaySet? this[uint index] => _FreeDaySets.getAt(index) as CSFreeDaySet;

    public CSFreeDaySet? this[string name] => _FreeDaySets.find(name) as CSFreeDaySet;

    private class CSFreeDaySetsEnumerator : IEnumerator
    {
        private readonly CSFreeDaySets m_collection;
        private int m_index;

        public CSFreeDaySetsEnumerator(CSFreeDaySets content)
        {
            m_collection = content;
            m_index = -1;
        }

        public void Reset()
        {
            m_index = -1;
        }

        public object? Current => m_collection[(uint)m_index];

        public bool MoveNext()
        {
            m_index++;
            if (m_index >= m_collection.Count)
            {
                return false;
            }
            return true;
        }
    }
}
