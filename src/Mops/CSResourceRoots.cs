/*
 * Wraps a CSCollection of CSResourceRoot objects with a count, index access and a
 * foreach-compatible enumerator. Unlike the other collection wrappers here, it has no lookup by
 * name.
 */
using System.Collections;

namespace Mops;

public class CSResourceRoots
{
    private readonly CSCollection _ResourceRoots;

    internal CSResourceRoots(CSCollection content)
    {
        _ResourceRoots = content;
    }

    public IEnumerator GetEnumerator() => new CSResourceRootsEnumerator(this);

    public int Count => (int)_ResourceRoots.getCount();

    public CSResourceRoot? this[uint index] => _ResourceRoots.getAt(index) as CSResourceRoot;

    private class CSResourceRootsEnumerator : IEnumerator
    {
        private readonly CSResourceRoots m_collection;
        private int m_index;

        public CSResourceRootsEnumerator(CSResourceRoots content)
        {
            m_collection = content;
            m_index = -1;
        }

        public void Reset()
        {
            m_index = -1;
        }

        /// <summary>
        /// This is valid only after MoveNext has returned true. The int position is cast to uint
        /// for the indexer.
        /// </summary>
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
