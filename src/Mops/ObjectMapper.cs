/*
 * Turns native handles into managed wrappers, keeping a static table from handle to weak reference
 * so that a handle whose wrapper is still alive is answered with that same object. createCSObject
 * reads the table under a lock. On a miss it asks the native side for the handle's class type and
 * builds the matching wrapper. Entries are added only through RegisterObject, which this class
 * does not call itself.
 */
namespace Mops;

public class ObjectMapper
{
    /// <summary>
    /// Keys are handles and values are WeakReference objects, so the table alone does not keep a
    /// wrapper alive.
    /// </summary>
    private static System.Collections.Hashtable m_objectTable = new();

    internal static void RegisterObject(CSBase obj)
    {
        // A later registration for the same handle replaces the earlier weak reference.
        m_objectTable[obj.Handle] = new System.WeakReference(obj);
    }

    public static CSBase? createCSObject(nuint handle)
    {
        // Zero means no object, so nothing is looked up or released.
        if (handle == System.UIntPtr.Zero)
        {
            return null;
        }

        CSBase? returnObj = null;

        // NB: We should really have a reader-writer lock here, but this really isn't expected to
        // be heavily multi-threaded given its interactions with C. As a result, this simple lock
        // should suffice.
        lock (m_objectTable)
        {
            try
            {
                var handleRef = m_objectTable[handle];
                if (handleRef is System.WeakReference weakRef)
                {
                    CSBase? temp = weakRef.Target as CSBase;
                    if (temp != null)
                    {
                        // The handle just received is released and the cached wrapper is returned
                        // in its place, so nothing keeps the new handle.
                        CDLLFunctions.releaseHandle(handle);
                        return temp;
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // This is reached on a miss, on a dead weak reference, or on any exception from the
            // lookup, which is swallowed. The native class type then picks the wrapper.
            ClassType type = (ClassType)CDLLFunctions.getClassType(handle);
            switch (type)
            {
                case ClassType.Task:
                    returnObj = new CSTask(handle);
                    break;
                case ClassType.Resource:
                    returnObj = new CSResource(handle);
                    break;
                case ClassType.FreeDaySet:
                    returnObj = new CSFreeDaySet(handle);
                    break;
                case ClassType.ResourceRoot:
                    returnObj = new CSResourceRoot(handle);
                    break;
                case ClassType.Root:
                    returnObj = new CSRoot(handle);
                    break;
                case ClassType.ResourceAssignment:
                    returnObj = new CSResourceAssignment(handle);
                    break;
                case ClassType.ProjectRoot:
                    returnObj = new CSProjectRoot(handle);
                    break;
                case ClassType.CalendarEntry:
                    returnObj = new CSCalendarEntry(handle);
                    break;
                // Both availability kinds share the CSDailyAvailability wrapper.
                case ClassType.ExtraAvailability:
                case ClassType.DailyAvailability:
                    returnObj = new CSDailyAvailability(handle);
                    break;
                case ClassType.CalendarReference:
                    returnObj = new CSCalendarReference(handle);
                    break;
                case ClassType.Dependency:
                    returnObj = new CSDependency(handle);
                    break;
                case ClassType.Calendar:
                    returnObj = new CSCalendar(handle);
                    break;
                case ClassType.SprintAssignment:
                    returnObj = new CSSprintAssignment(handle);
                    break;
                case ClassType.Issue:
                    returnObj = new CSIssue(handle);
                    break;
                case ClassType.Configuration:
                    returnObj = new CSConfiguration(handle);
                    break;
                case ClassType.FileInclude:
                    returnObj = new CSFileInclude(handle);
                    break;
                case ClassType.StoredObject:
                    returnObj = new CSStoredObject(handle);
                    break;
                case ClassType.Collection:
                    returnObj = new CSCollection(handle);
                    break;
                default:
                    // An unknown class type releases the handle and returns null, so callers see
                    // the same result as for a zero handle.
                    CDLLFunctions.releaseHandle(handle);
                    break;
            }
        }
        return returnObj;
    }
}
