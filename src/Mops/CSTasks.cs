/*
 * Lets a native CSCollection of tasks be read as CSTask objects by count, position or name, and
 * walked with foreach through GetEnumerator.
 */
using System.Collections;

namespace Mops;

public class CSTasks
{
    private readonly CSCollection _Tasks;

    internal CSTasks(CSCollection content)
    {
        _Tasks = content;
    }

    public IEnumerator GetEnumerator() => new CSTasksEnumerator(this);

    public int Count => (int)_Tasks.getCount();

    public CSTask? this[uint index] => _Tasks.getAt(index) as CSTask;

    public CSTask? this[string name] => _Tasks.find(name) as CSTask;

    private class CSTasksEnumerator : IEnumerator
    {
        private readonly CSTasks m_collection;
        private int m_index;

        public CSTasksEnumerator(CSTasks content)
        {
            m_collection = content;
            // Starting at -1 means the first MoveNext lands on index 0, and Reset returns to the
            // same state. For example, with Count 3, MoveNext returns true for 0, 1 and 2 and
            // false once the index reaches 3.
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
