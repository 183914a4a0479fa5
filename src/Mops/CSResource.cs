/*
 * Wraps a native resource handle. Its tasks and calendar references are reached by count and index
 * or as a collection, and can be created and removed. Its settings are properties forwarded to
 * CDLLFunctions. Child objects are built by ObjectMapper.createCSObject, which reuses a live
 * wrapper for a handle it already holds. The color and date properties pass through the CToCs and
 * CsToC helpers, while the cost, percent and text properties go through unchanged.
 */
using System.Drawing;

namespace Mops;

public class CSResource : CSNamedItem
{
    public CSResource(System.UIntPtr handle)
        : base(handle)
    {
    }

    public uint GetTaskCount()
    {
        return CDLLFunctions.getTaskCount_Resource(m_handle);
    }

    public CSTask? GetTaskAt(uint index)
    {
        // A zero handle from the native side is turned into null before any wrapping.
        System.UIntPtr cHandle = CDLLFunctions.getTaskAt_Resource(m_handle, index);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSTask?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    /// <summary>
    /// Each read asks the native side for a new collection handle and builds a new CSTasks around
    /// it, so reading the property inside a loop repeats the native call every time.
    /// </summary>
    public CSTasks Tasks => new((CSCollection?)ObjectMapper.createCSObject(CDLLFunctions.getTaskCollection_Resource(m_handle)));

    public CSTask? FindTask(string strName)
    {
        // The name is passed to the native search as given, and a zero result handle yields null.
        System.UIntPtr cHandle = CDLLFunctions.findTask_Resource(m_handle, strName);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSTask?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    public CSTask? CreateTask()
    {
        return (CSTask?)ObjectMapper.createCSObject(CDLLFunctions.createTask_Resource(m_handle));
    }

    public bool removeTask(CSTask? pTask)
    {
        if (pTask == null)
        {
            return false;
        }
        // A null task returns false without touching the native side. Otherwise the native bool is
        // returned as is.
        return CDLLFunctions.removeTask_Resource(Handle, pTask.Handle);
    }

    public uint GetCalendarReferenceCount()
    {
        return CDLLFunctions.getCalendarReferenceCount_Resource(m_handle);
    }

    public CSCalendarReference? GetCalendarReferenceAt(uint index)
    {
        System.UIntPtr cHandle = CDLLFunctions.getCalendarReferenceAt_Resource(m_handle, index);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSCalendarReference?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    /// <summary>
    /// Like Tasks, this builds a new wrapper around a newly fetched native collection on every
    /// read.
    /// </summary>
    public CSCalendarReferences CalendarReferences => new((CSCollection?)ObjectMapper.createCSObject(CDLLFunctions.getCalendarReferenceCollection_Resource(m_handle)));

    public CSCalendarReference? CreateCalendarReference()
    {
        // Calendar references have no name lookup in this class; they are reached by index,
        // through the collection, or by creation.
        return (CSCalendarReference?)ObjectMapper.createCSObject(CDLLFunctions.createCalendarReference_Resource(m_handle));
    }

    public bool removeCalendarReference(CSCalendarReference? pCalendarReference)
    {
        if (pCalendarReference == null)
        {
            return false;
        }
        return CDLLFunctions.removeCalendarReference_Resource(Handle, pCalendarReference.Handle);
    }

    public string Initials
    {
        get
        {
            return CDLLFunctions.getInitials_Resource(m_handle);
        }
        set
        {
            CDLLFunctions.setInitials_Resource(m_handle, value);
        }
    }

    public Color TaskColor
    {
        get
        {
            // The native value goes through CToCs.ColorFromRgb on read and CsToC.RgbFromColor on
            // write, so a color that is set and then read back passes through both conversions.
            return CToCs.ColorFromRgb(CDLLFunctions.getTaskColor_Resource(m_handle));
        }
        set
        {
            CDLLFunctions.setTaskColor_Resource(m_handle, CsToC.RgbFromColor(value));
        }
    }

    public double CostPerHour
    {
        get
        {
            return CDLLFunctions.getCostPerHour_Resource(m_handle);
        }
        set
        {
            CDLLFunctions.setCostPerHour_Resource(m_handle, value);
        }
    }

    public System.DateTime EntryDate
    {
        get
        {
            // The value is written as the result of CsToC.DaysFromDateTime and read back with
            // CToCs.DateTimeFromDays. CSTask's times use the minute-based pair instead.
            return CToCs.DateTimeFromDays(CDLLFunctions.getEntryDate_Resource(m_handle));
        }
        set
        {
            CDLLFunctions.setEntryDate_Resource(m_handle, CsToC.DaysFromDateTime(value));
        }
    }

    public string MailAddress
    {
        get
        {
            return CDLLFunctions.getMailAddress_Resource(m_handle);
        }
        set
        {
            CDLLFunctions.setMailAddress_Resource(m_handle, value);
        }
    }

    public double CostPerTask
    {
        get
        {
            return CDLLFunctions.getCostPerTask_Resource(m_handle);
        }
        set
        {
            CDLLFunctions.setCostPerTask_Resource(m_handle, value);
        }
    }

    public double ExternCostPerHour
    {
        get
        {
            return CDLLFunctions.getExternCostPerHour_Resource(m_handle);
        }
        set
        {
            CDLLFunctions.setExternCostPerHour_Resource(m_handle, value);
        }
    }

    public double ExternCostPerTask
    {
        get
        {
            return CDLLFunctions.getExternCostPerTask_Resource(m_handle);
        }
        set
        {
            CDLLFunctions.setExternCostPerTask_Resource(m_handle, value);
        }
    }

    public uint OverTimePercent
    {
        get
        {
            // The value is passed as an unsigned integer, so it cannot be negative, and the
            // wrapper applies no upper limit.
            return CDLLFunctions.getOverTimePercent_Resource(m_handle);
        }
        set
        {
            CDLLFunctions.setOverTimePercent_Resource(m_handle, value);
        }
    }

    public uint OverTimePercentCost
    {
        get
        {
            return CDLLFunctions.getOverTimePercentCost_Resource(m_handle);
        }
        set
        {
            CDLLFunctions.setOverTimePercentCost_Resource(m_handle, value);
        }
    }

    public double CostPerExtraHour
    {
        get
        {
            return CDLLFunctions.getCostPerExtraHour_Resource(m_handle);
        }
        set
        {
            CDLLFunctions.setCostPerExtraHour_Resource(m_handle, value);
        }
    }
}
