/*
 * Wraps a native free-day-set handle and exposes its calendar entries, forwarding each call to
 * CDLLFunctions with the handle inherited from the base class. Single entries come back through
 * ObjectMapper.createCSObject, which returns the existing wrapper when a handle is already wrapped
 * by a live object. Name and Documentation come from CSNamedItem.
 */
namespace Mops;

public class CSFreeDaySet : CSNamedItem
{
    public CSFreeDaySet(System.UIntPtr handle)
        : base(handle)
    {
    }

    public uint GetFreeDayEntryCount()
    {
        return CDLLFunctions.getFreeDayEntryCount_FreeDaySet(m_handle);
    }

    public CSCalendarEntry? GetFreeDayEntryAt(uint index)
    {
        // A zero handle from the native call becomes null here instead of being wrapped.
        System.UIntPtr cHandle = CDLLFunctions.getFreeDayEntryAt_FreeDaySet(m_handle, index);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSCalendarEntry?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    public CSCalendarEntries FreeDayEntries => new((CSCollection?)ObjectMapper.createCSObject(CDLLFunctions.getFreeDayEntryCollection_FreeDaySet(m_handle)));

    public CSCalendarEntry? FindFreeDayEntry(string strName)
    {
        System.UIntPtr cHandle = CDLLFunctions.findFreeDayEntry_FreeDaySet(m_handle, strName);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSCalendarEntry?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    public CSCalendarEntry? CreateFreeDayEntry()
    {
        // There is no zero check here because createCSObject itself returns null for a zero
        // handle, so a failed creation surfaces as null.
        return (CSCalendarEntry?)ObjectMapper.createCSObject(CDLLFunctions.createFreeDayEntry_FreeDaySet(m_handle));
    }

    public bool removeFreeDayEntry(CSCalendarEntry? pFreeDayEntry)
    {
        if (pFreeDayEntry == null)
        {
            return false;
        }
        return CDLLFunctions.removeFreeDayEntry_FreeDaySet(Handle, pFreeDayEntry.Handle);
    }
}
