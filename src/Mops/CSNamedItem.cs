/*
 * Adds a name and documentation text to CSItem. Both properties read and write the native item
 * through CDLLFunctions on every access, so a value changed on the native side shows up on the
 * next read.
 */
namespace Mops;

public class CSNamedItem : CSItem
{
    public CSNamedItem(System.UIntPtr handle)
        : base(handle)
    {
    }

    public string Name
    {
        get
        {
            return CDLLFunctions.getName_NamedItem(m_handle);
        }
        set
        {
            CDLLFunctions.setName_NamedItem(m_handle, value);
        }
    }

    public string Documentation
    {
        get
        {
            return CDLLFunctions.getDocumentation_NamedItem(m_handle);
        }
        set
        {
            CDLLFunctions.setDocumentation_NamedItem(m_handle, value);
        }
    }
}
