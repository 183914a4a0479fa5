/*
 * Wraps a CSCollection of CSResource objects, giving its size, access by position or name, and
 * enumeration through foreach.
 */
using System.Collections;

namespace Mops;

public class CSResources
{
    private readonly CSCollection _Resources;

    internal CSResources(CSCollection content)
    {
        _Resources = content;
    }

    public IEnumerator GetEnumerator() => new CSResourcesEnumerator(this);

    /// <summary>
    /// The collection's unsigned count is cast to int so that MoveNext can compare it with its
    /// signed position.
    /// </summary>
    public int Count => (int)_Resources.getCount();

    public CSResource? this[uint index] => _Resources.getAt(index) as CSResource;

    /// <summary>
    /// Name lookup goes to CSCollection.find, and a result that is null or is not a CSResource
    /// comes back as null.
    /// </summary>
    public CSResource? this[string name] => _Resources.find(name) as CSResource;

    private class CSResourcesEnumerator : IEnumerator
    {
        private readonly CSResources m_collection;
        private int m_index;

        public CSResourcesEnumerator(CSResources content)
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
