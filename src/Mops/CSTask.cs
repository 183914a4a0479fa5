/*
 * Wraps a native task handle. A task owns sub-tasks, dependencies, sprint assignments and issues,
 * each reached by count and index, through a collection property, or by creation and removal. It
 * also has a single Assignment property with its own create and remove calls. Settable properties
 * forward to CDLLFunctions. EndTime, AllocationStartTime, AllocationEndTime and the Calculated and
 * Allocated values have no setter and are only read from the native side. Time values cross the
 * boundary through CsToC.MinutesFromDateTime and CToCs.DateTimeFromMinutes.
 */
namespace Mops;

public class CSTask : CSNamedItem
{
    public CSTask(System.UIntPtr handle)
        : base(handle)
    {
    }

    /// <summary>
    /// Sub-tasks are counted through getTaskCount_Task. The Task-suffixed calls below are the
    /// task-level counterparts of the same calls on CSResource.
    /// </summary>
    public uint GetTaskCount()
    {
        return CDLLFunctions.getTaskCount_Task(m_handle);
    }

    public CSTask? GetTaskAt(uint index)
    {
        System.UIntPtr cHandle = CDLLFunctions.getTaskAt_Task(m_handle, index);
        if (cHandle != System.UIntPtr.Zero)
        {
            // The result is cast to CSTask?, so a sub-task handle whose native class type is not
            // Task makes the cast throw.
            return (CSTask?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    /// <summary>
    /// Every read builds a new CSTasks around a new native collection.
    /// </summary>
    public CSTasks Tasks => new((CSCollection?)ObjectMapper.createCSObject(CDLLFunctions.getTaskCollection_Task(m_handle)));

    public CSTask? FindTask(string strName)
    {
        System.UIntPtr cHandle = CDLLFunctions.findTask_Task(m_handle, strName);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSTask?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    public CSTask? CreateTask()
    {
        return (CSTask?)ObjectMapper.createCSObject(CDLLFunctions.createTask_Task(m_handle));
    }

    public bool removeTask(CSTask? pTask)
    {
        if (pTask == null)
        {
            return false;
        }
        return CDLLFunctions.removeTask_Task(Handle, pTask.Handle);
    }

    /// <summary>
    /// This is null when the native side returns a zero handle, since createCSObject maps zero to
    /// null. Each read creates a wrapper or reuses one through ObjectMapper.
    /// </summary>
    public CSResourceAssignment? Assignment => (CSResourceAssignment?)ObjectMapper.createCSObject(CDLLFunctions.getAssignment_Task(m_handle));

    public CSResourceAssignment? CreateAssignment()
    {
        // The cast throws if the native side reports a class type other than ResourceAssignment
        // for the new handle.
        return (CSResourceAssignment?)ObjectMapper.createCSObject(CDLLFunctions.createAssignment_Task(m_handle));
    }

    /// <summary>
    /// This returns nothing, so a caller cannot tell from here whether an assignment existed;
    /// reading Assignment beforehand shows that.
    /// </summary>
    public void RemoveAssignment()
    {
        CDLLFunctions.removeAssignment_Task(m_handle);
    }

    public uint GetDependencyCount()
    {
        return CDLLFunctions.getDependencyCount_Task(m_handle);
    }

    public CSDependency? GetDependencyAt(uint index)
    {
        System.UIntPtr cHandle = CDLLFunctions.getDependencyAt_Task(m_handle, index);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSDependency?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    /// <summary>
    /// Dependencies have no name lookup here, only count, index, the collection, and creation and
    /// removal.
    /// </summary>
    public CSDependencies Dependencies => new((CSCollection?)ObjectMapper.createCSObject(CDLLFunctions.getDependencyCollection_Task(m_handle)));

    public CSDependency? CreateDependency()
    {
        // Creation goes through createCSObject, so a zero handle becomes null and a class type
        // other than Dependency makes the cast throw.
        return (CSDependency?)ObjectMapper.createCSObject(CDLLFunctions.createDependency_Task(m_handle));
    }

    public bool removeDependency(CSDependency? pDependency)
    {
        if (pDependency == null)
        {
            return false;
        }
        // Both handles are passed to the native call, and a null dependency returns false before
        // any native call.
        return CDLLFunctions.removeDependency_Task(Handle, pDependency.Handle);
    }

    public uint GetSprintAssignCount()
    {
        return CDLLFunctions.getSprintAssignCount_Task(m_handle);
    }

    public CSSprintAssignment? GetSprintAssignAt(uint index)
    {
        System.UIntPtr cHandle = CDLLFunctions.getSprintAssignAt_Task(m_handle, index);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSSprintAssignment?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    /// <summary>
    /// A new CSSprintAssignments is built around a new native collection on each read.
    /// </summary>
    public CSSprintAssignments SprintAssigns => new((CSCollection?)ObjectMapper.createCSObject(CDLLFunctions.getSprintAssignCollection_Task(m_handle)));

    public CSSprintAssignment? CreateSprintAssign()
    {
        return (CSSprintAssignment?)ObjectMapper.createCSObject(CDLLFunctions.createSprintAssign_Task(m_handle));
    }

    public bool removeSprintAssign(CSSprintAssignment? pSprintAssign)
    {
        if (pSprintAssign == null)
        {
            return false;
        }
        return CDLLFunctions.removeSprintAssign_Task(Handle, pSprintAssign.Handle);
    }

    public uint GetIssueCount()
    {
        return CDLLFunctions.getIssueCount_Task(m_handle);
    }

    public CSIssue? GetIssueAt(uint index)
    {
        System.UIntPtr cHandle = CDLLFunctions.getIssueAt_Task(m_handle, index);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSIssue?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    public CSIssues Issues => new((CSCollection?)ObjectMapper.createCSObject(CDLLFunctions.getIssueCollection_Task(m_handle)));

    public CSIssue? FindIssue(string strName)
    {
        // Unlike dependencies and sprint assignments, issues can be found by name. A zero result
        // becomes null.
        System.UIntPtr cHandle = CDLLFunctions.findIssue_Task(m_handle, strName);
        if (cHandle != System.UIntPtr.Zero)
        {
            return (CSIssue?)ObjectMapper.createCSObject(cHandle);
        }
        return null;
    }

    public CSIssue? CreateIssue()
    {
        return (CSIssue?)ObjectMapper.createCSObject(CDLLFunctions.createIssue_Task(m_handle));
    }

    public bool removeIssue(CSIssue? pIssue)
    {
        if (pIssue == null)
        {
            return false;
        }
        return CDLLFunctions.removeIssue_Task(Handle, pIssue.Handle);
    }

    /// <summary>
    /// Work is a double here, while CalculatedWork, AllocatedWork and the remaining-work values are
    /// uint.
    /// </summary>
    public double Work
    {
        get
        {
            return CDLLFunctions.getWork_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setWork_Task(m_handle, value);
        }
    }

    public bool IsMileStone
    {
        get
        {
            return CDLLFunctions.getIsMileStone_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setIsMileStone_Task(m_handle, value);
        }
    }

    public uint Progress
    {
        get
        {
            // The value is unsigned, so it cannot be negative, and the wrapper checks no range
            // before the native setter.
            return CDLLFunctions.getProgress_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setProgress_Task(m_handle, value);
        }
    }

    public string Identifier
    {
        get
        {
            return CDLLFunctions.getIdentifier_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setIdentifier_Task(m_handle, value);
        }
    }

    public System.DateTime StartTime
    {
        get
        {
            // The value is read with CToCs.DateTimeFromMinutes and written with
            // CsToC.MinutesFromDateTime. Every time property of this class uses the same pair.
            return CToCs.DateTimeFromMinutes(CDLLFunctions.getStartTime_Task(m_handle));
        }
        set
        {
            CDLLFunctions.setStartTime_Task(m_handle, CsToC.MinutesFromDateTime(value));
        }
    }

    /// <summary>
    /// This is read-only: the end time comes from the native side and cannot be set through the
    /// wrapper.
    /// </summary>
    public System.DateTime EndTime => CToCs.DateTimeFromMinutes(CDLLFunctions.getEndTime_Task(m_handle));

    public AllocationType AllocationType
    {
        get
        {
            return CDLLFunctions.getAllocationType_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setAllocationType_Task(m_handle, value);
        }
    }

    public ScheduleType ScheduleType
    {
        get
        {
            return CDLLFunctions.getScheduleType_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setScheduleType_Task(m_handle, value);
        }
    }

    public System.DateTime TargetTime
    {
        get
        {
            return CToCs.DateTimeFromMinutes(CDLLFunctions.getTargetTime_Task(m_handle));
        }
        set
        {
            // TargetTime is stored whatever CheckTargetTime holds, because the flag is a separate
            // native property.
            CDLLFunctions.setTargetTime_Task(m_handle, CsToC.MinutesFromDateTime(value));
        }
    }

    public bool CheckTargetTime
    {
        get
        {
            return CDLLFunctions.getCheckTargetTime_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setCheckTargetTime_Task(m_handle, value);
        }
    }

    /// <summary>
    /// The Calculated values are read-only. Reading them calls only the native getter, and nothing
    /// in this class starts a calculation.
    /// </summary>
    public System.DateTime CalculatedStartTime => CToCs.DateTimeFromMinutes(CDLLFunctions.getCalculatedStartTime_Task(m_handle));

    public System.DateTime CalculatedEndTime => CToCs.DateTimeFromMinutes(CDLLFunctions.getCalculatedEndTime_Task(m_handle));

    public double CalculatedProgress => CDLLFunctions.getCalculatedProgress_Task(m_handle);

    public double CalculatedCost => CDLLFunctions.getCalculatedCost_Task(m_handle);

    public uint CalculatedWork => CDLLFunctions.getCalculatedWork_Task(m_handle);

    /// <summary>
    /// Allocation start and end use the same minute conversion as the other time properties.
    /// </summary>
    public System.DateTime AllocationStartTime => CToCs.DateTimeFromMinutes(CDLLFunctions.getAllocationStartTime_Task(m_handle));

    public System.DateTime AllocationEndTime => CToCs.DateTimeFromMinutes(CDLLFunctions.getAllocationEndTime_Task(m_handle));

    public Priority Priority
    {
        get
        {
            return CDLLFunctions.getPriority_Task(m_handle);
        }
        set
        {
            // Enum values go to the native setter as given, and the wrapper does not check that
            // the value is a defined member.
            CDLLFunctions.setPriority_Task(m_handle, value);
        }
    }

    public double CalculatedExternCost => CDLLFunctions.getCalculatedExternCost_Task(m_handle);

    public TaskType Type
    {
        get
        {
            return CDLLFunctions.getType_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setType_Task(m_handle, value);
        }
    }

    public bool ExtraTimeAllocation
    {
        get
        {
            return CDLLFunctions.getExtraTimeAllocation_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setExtraTimeAllocation_Task(m_handle, value);
        }
    }

    /// <summary>
    /// This is read-only and returned as uint straight from the native getter.
    /// </summary>
    public uint CalculatedRemainingWork => CDLLFunctions.getCalculatedRemainingWork_Task(m_handle);

    public uint AllocatedExtraWork => CDLLFunctions.getAllocatedExtraWork_Task(m_handle);

    public uint AllocatedWork => CDLLFunctions.getAllocatedWork_Task(m_handle);

    /// <summary>
    /// There are ten free-text slots, UserValue00 to UserValue09, each with its own native getter
    /// and setter; they differ only in the function called.
    /// </summary>
    public string UserValue00
    {
        get
        {
            return CDLLFunctions.getUserValue00_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setUserValue00_Task(m_handle, value);
        }
    }

    public string UserValue01
    {
        get
        {
            return CDLLFunctions.getUserValue01_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setUserValue01_Task(m_handle, value);
        }
    }

    public string UserValue02
    {
        get
        {
            return CDLLFunctions.getUserValue02_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setUserValue02_Task(m_handle, value);
        }
    }

    public string UserValue03
    {
        get
        {
            return CDLLFunctions.getUserValue03_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setUserValue03_Task(m_handle, value);
        }
    }

    public string UserValue04
    {
        get
        {
            return CDLLFunctions.getUserValue04_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setUserValue04_Task(m_handle, value);
        }
    }

    public string UserValue05
    {
        get
        {
            return CDLLFunctions.getUserValue05_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setUserValue05_Task(m_handle, value);
        }
    }

    public string UserValue06
    {
        get
        {
            return CDLLFunctions.getUserValue06_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setUserValue06_Task(m_handle, value);
        }
    }

    public string UserValue07
    {
        get
        {
            return CDLLFunctions.getUserValue07_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setUserValue07_Task(m_handle, value);
        }
    }

    public string UserValue08
    {
        get
        {
            return CDLLFunctions.getUserValue08_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setUserValue08_Task(m_handle, value);
        }
    }

    public string UserValue09
    {
        get
        {
            return CDLLFunctions.getUserValue09_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setUserValue09_Task(m_handle, value);
        }
    }

    /// <summary>
    /// This flag is forwarded to the native side, and the wrapper does not add or remove
    /// dependencies itself when it changes.
    /// </summary>
    public bool AutoDependencies
    {
        get
        {
            return CDLLFunctions.getAutoDependencies_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setAutoDependencies_Task(m_handle, value);
        }
    }

    /// <summary>
    /// The value is only stored through the native setter, and no method in this class checks
    /// Frozen before changing other properties.
    /// </summary>
    public bool Frozen
    {
        get
        {
            return CDLLFunctions.getFrozen_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setFrozen_Task(m_handle, value);
        }
    }

    /// <summary>
    /// A double passed through unchanged. CalculatedCost and CalculatedExternCost are separate
    /// read-only values.
    /// </summary>
    public double AdditionalCost
    {
        get
        {
            return CDLLFunctions.getAdditionalCost_Task(m_handle);
        }
        set
        {
            CDLLFunctions.setAdditionalCost_Task(m_handle, value);
        }
    }
}
