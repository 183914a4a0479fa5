/*
 * Wraps the native node that owns the calendars, resources and free-day sets. Each of the three
 * kinds has the same group of calls: a count, lookup by index, a collection property, lookup by
 * name, creation and removal, all forwarded to CDLLFunctions with m_handle. Returned objects are
 * produced by ObjectMapper.createCSObject, so their concrete type follows the class type the
 * native side reports for each handle.
 */
namespace Mops;

public class CSResourceRoot : CSItem
{
    public CSResourceRoot(System.UIntPtr handle)
        : base(handle)
    {
    }

    public uint GetCalendarCount()
    {
        return CDLLFunctions.getCalendarCount_ResourceRoot(m_handle);
    }

    public CSCalendar? GetCalendarAt(uint index)
    {
        // Index lookups turn a zero handle into null, and the other two kinds below repeat this
        // shape.
        System.UIntPtr cHandle = CDLLFunctions.getCalendarAt_ResourceRoot(m_handle, index);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSCalendar?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    /// <summary>
    /// Each read produces a new CSCalendars and a new native collection handle.
    /// </summary>
    public CSCalendars Calendars => new((CSCollection?)ObjectMapper.createCSObject(CDLLFunctions.getCalendarCollection_ResourceRoot(m_handle)));

    public CSCalendar? FindCalendar(string strName)
    {
        System.UIntPtr cHandle = CDLLFunctions.findCalendar_ResourceRoot(m_handle, strName);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSCalendar?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    public CSCalendar? CreateCalendar()
    {
        // Creation has no zero check because createCSObject already returns null for a zero
        // handle.
        return (CSCalendar?)ObjectMapper.createCSObject(CDLLFunctions.createCalendar_ResourceRoot(m_handle));
    }

    public bool removeCalendar(CSCalendar? pCalendar)
    {
        if (pCalendar == null)
        {
            return false;
        }
        // Null input returns false with no native call. Otherwise the native result is returned
        // unchanged.
        return CDLLFunctions.removeCalendar_ResourceRoot(Handle, pCalendar.Handle);
    }

    public uint GetResourceCount()
    {
        return CDLLFunctions.getResourceCount_ResourceRoot(m_handle);
    }

    public CSResource? GetResourceAt(uint index)
    {
        System.UIntPtr cHandle = CDLLFunctions.getResourceAt_ResourceRoot(m_handle, index);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSResource?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    /// <summary>
    /// The cast to CSCollection? is an ordinary cast, so it throws if createCSObject returns some
    /// other wrapper type instead of a collection.
    /// </summary>
    public CSResources Resources => new((CSCollection?)ObjectMapper.createCSObject(CDLLFunctions.getResourceCollection_ResourceRoot(m_handle)));

    public CSResource? FindResource(string strName)
    {
        System.UIntPtr cHandle = CDLLFunctions.findResource_ResourceRoot(m_handle, strName);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSResource?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    public CSResource? CreateResource()
    {
        // The cast to CSResource? throws if the native side reports another class type for the new
        // handle; a null result passes through.
        return (CSResource?)ObjectMapper.createCSObject(CDLLFunctions.createResource_ResourceRoot(m_handle));
    }

    public bool removeResource(CSResource? pResource)
    {
        if (pResource == null)
        {
            return false;
        }
        return CDLLFunctions.removeResource_ResourceRoot(Handle, pResource.Handle);
    }

    public uint GetFreeDaySetCount()
    {
        return CDLLFunctions.getFreeDaySetCount_ResourceRoot(m_handle);
    }

    public CSFreeDaySet? GetFreeDaySetAt(uint index)
    {
        System.UIntPtr cHandle = CDLLFunctions.getFreeDaySetAt_ResourceRoot(m_handle, index);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSFreeDaySet?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    public CSFreeDaySets FreeDaySets => new((CSCollection?)ObjectMapper.createCSObject(CDLLFunctions.getFreeDaySetCollection_ResourceRoot(m_handle)));

    public CSFreeDaySet? FindFreeDaySet(string strName)
    {
        // The search by name runs on the native side, and a zero result becomes null.
        System.UIntPtr cHandle = CDLLFunctions.findFreeDaySet_ResourceRoot(m_handle, strName);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSFreeDaySet?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    public CSFreeDaySet? CreateFreeDaySet()
    {
        return (CSFreeDaySet?)ObjectMapper.createCSObject(CDLLFunctions.createFreeDaySet_ResourceRoot(m_handle));
    }

    public bool removeFreeDaySet(CSFreeDaySet? pFreeDaySet)
    {
        if (pFreeDaySet == null)
        {
            return false;
        }
        return CDLLFunctions.removeFreeDaySet_ResourceRoot(Handle, pFreeDaySet.Handle);
    }
}
