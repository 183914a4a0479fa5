/*
 * Enumerations that the wrappers exchange with native code. All are uint-backed, so values such as
 * IssueState and DateType pass straight through the CDLLFunctions calls.
 */
namespace Mops
{
    //------------------
    // Misc enumerations
    //------------------
    public enum AllocationType : uint
    {
        None = 0,
        Full = 1,
        FixedDays = 2,
        FixedDuration = 3
    }
    //------------------
    // Types
    //------------------
    public enum ClassType : uint
    {
        /// <summary>
        /// Only the numeric values matter, not the member order, since getClassType_Object returns
        /// these numbers from native code.
        /// </summary>
        Collection = 32,
        DailyAvailability = 28,
        Configuration = 9,
        ExtraAvailability = 31,
        FileInclude = 10,
        FreeDaySet = 6,
        Issue = 13,
        Object = 0,
        ProjectRoot = 5,
        ResourceAssignment = 7,
        Resource = 2,
        ResourceRoot = 11,
        Calendar = 1,
        CalendarEntry = 27,
        Dependency = 30,
        NamedItem = 4,
        Item = 14,
        Root = 8,
        SprintAssignment = 12,
        StoredObject = 24,
        Task = 3,
        CalendarReference = 29
    }
    public enum CheckState : uint
    {
        None = 0,
        Warning = 1,
        Error = 2
    }
    public enum DateType : uint
    {
        /// <summary>
        /// Absolute is 0 and so is the default DateType value.
        /// </summary>
        Absolute = 0,
        AfterStart = 1,
        AfterEnd = 2,
        BeforeStart = 3,
        BeforeEnd = 4
    }
    public enum IssueState : uint
    {
        /// <summary>
        /// Numbering starts at 1, so a zero IssueState has no named member.
        /// </summary>
        Open = 1,
        Closed = 2,
        InProcess = 3,
        Hold = 4
    }
    public enum IssueType : uint
    {
        Todo = 1,
        Question = 2,
        Comment = 3,
    }
    public enum Priority : uint
    {
        /// <summary>
        /// Normal is 0 and is therefore the default Priority.
        /// </summary>
        Normal = 0, Medium = 1, High = 2
    }
    public enum ScheduleType : uint
    {
        Dynamic = 1,
        FixedStart = 2,
    }
    public enum TaskType : uint
    {
        Standard = 0,
        Sprint = 1,
        Reservation = 2,
    }
}
