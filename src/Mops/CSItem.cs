/*
 * Base wrapper that adds check-state and conflict flags to native items. Every getter and setter
 * calls CDLLFunctions with m_handle, so values are read live and nothing is cached in the wrapper.
 */
namespace Mops;

public class CSItem : CSObject
{
    public CSItem(System.UIntPtr handle)
        : base(handle)
    {
    }

    public CheckState ChildCheckState => CDLLFunctions.getChildCheckState_Item(m_handle);

    public CheckState CheckState => CDLLFunctions.getCheckState_Item(m_handle);

    public bool ConflictDetected
    {
        get
        {
            return CDLLFunctions.getConflictDetected_Item(m_handle);
        }
        set
        {
            CDLLFunctions.setConflictDetected_Item(m_handle, value);
        }
    }
}
