/*
 * Wraps a CSCollection so that its elements can be counted, fetched by position or by name as
 * CSNamedItem, and walked with foreach through the public GetEnumerator.
 */
using System.Collections;

namespace Mops;

public class CSNamedItems
{
    private readonly CSCollection _NamedItems;

    internal CSNamedItems(CSCollection content)
    {
        _NamedItems = content;
    }

    public IEnumerator GetEnumerator() => new CSNamedItemsEnumerator(this);

    public int Count => (int)_NamedItems.getCount();

    public CSNamedItem? this[uint index] => _NamedItems.getAt(index) as CSNamedItem;

    public CSNamedItem? this[string name] => _NamedItems.find(name) as CSNamedItem;

    private class CSNamedItemsEnumerator : IEnumerator
    {
        private readonly CSNamedItems m_collection;
        private int m_index;

        public CSNamedItemsEnumerator(CSNamedItems content)
        {
            m_collection = content;
            m_index = -1;
        }

        public void Reset()
        {
            m_index = -1;
        }

        public object? Current => m_collection[(uint)m_index];

        /// <summary>
        /// Count is queried from the collection on each step, so the loop stops at the collection's
        /// current size. Because the position starts at -1, the first call moves to position 0.
        /// </summary>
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
