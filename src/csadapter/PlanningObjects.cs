/*
 * Managed wrappers over native planning objects. Every object class keeps a native handle from its
 * base class and forwards each property get, set and method to a CDLLFunctions call; no values are
 * cached on the managed side. Handles that come back are turned into managed objects by
 * ObjectMapper.createCSObject and then cast to the expected type. CSCollection wraps a native
 * list, and each typed wrapper (CSItems, CSConfigurations, CSCalendars and the rest) holds one
 * CSCollection and adds Count, a typed indexer, a foreach-able enumerator and sometimes lookup by
 * name. Dates cross the boundary as day counts through CToCs.DateTimeFromDays and
 * CsToC.DaysFromDateTime.
 */
using System;
using System.Collections.Generic;

namespace Mops
{
  /// <summary>
  /// Untyped view over a CSCollection. Count and the indexer go straight to the collection, so each
  /// read reflects the native list at that moment. It has GetEnumerator without implementing
  /// IEnumerable, which is still enough for foreach, because C# binds foreach to a public
  /// GetEnumerator by pattern.
  /// </summary>
  public class CSItems
  {
    /// <summary>
    /// The wrapped collection, set once by the internal constructor. Every member reads through it,
    /// and none keeps a copy of the items.
    /// </summary>
    CSCollection	_Items;

	// Enumerator method you can call if available
	public System.Collections.IEnumerator GetEnumerator()
	{
        // A fresh enumerator on each call, so two loops over the same CSItems keep independent
        // positions.
        return new CSItemsEnumerator(this);
	}

	/// <summary>
	/// Steps through indices 0 to Count-1 by calling back into the owning CSItems. It holds no
	/// snapshot, so items added or removed during a loop change what it visits.
	/// </summary>
	private class CSItemsEnumerator : System.Collections.IEnumerator
	{
		public CSItemsEnumerator (CSItems content)
		{
			m_collection = content;
			// Starts before the first item. Current has meaning only after MoveNext has returned
			// true.
			m_index = -1;
		}

		#region IEnumerator members

		public void Reset ()
		{
			m_index = -1;
		}

		public object Current
		{
			get
			{
				// The int position is cast to uint for the indexer, so it must already lie in
				// 0..Count-1. That holds only while MoveNext keeps returning true.
				return m_collection[(uint)m_index];
			}
		}

		public bool MoveNext ()
		{
			// Advances first, then checks, and reads Count from the native side on every call.
			// Example: with 2 items, successive calls leave m_index at 0 (true), 1 (true), then 2
			// (false). Later calls keep incrementing and keep returning false.
			m_index++;
			if (m_index >= m_collection.Count)
			{
				return false;
			}
			return true;
		}
		#endregion

		private CSItems		m_collection;
		private int			m_index;
	}

	public int Count
	{
		get
		{
			// Each read is a native call. The UInt32 count is cast to int because the enumerators
			// compare it against an int index.
			return (int) _Items.getCount();
		}
	}

	/// <summary>
	/// Internal, so only code in this assembly builds these views, each around an existing
	/// CSCollection.
	/// </summary>
	internal CSItems(CSCollection content)
	{
		_Items = content;
	}

	public CSItem this[UInt32 index]
	{
		get
		{
			// Returns whatever CSCollection.getAt yields for the index; the index is not checked
			// against Count first.
			return _Items.getAt(index);
		}
	}
  };

  /// <summary>
  /// Managed handle for a native list of items. Every member passes m_handle to a CDLLFunctions
  /// call, and items that come back as handles are mapped to managed objects. Unlike the typed
  /// wrappers, it implements IEnumerable, so it also works where that interface is required.
  /// </summary>
  public class CSCollection : CSBase, System.Collections.IEnumerable
  {
    public CSCollection(System.UIntPtr handle) : base(handle)
	{
	}

  public System.Collections.IEnumerator GetEnumerator()
  {
    // Each call returns a new enumerator that starts at position -1.
    return new CollectionEnumerator(this);
  }

    /// <summary>
    /// Unlike the wrapper enumerators, this one checks before it advances, so it never moves past
    /// the last index.
    /// </summary>
    private class CollectionEnumerator : System.Collections.IEnumerator
  {
    CSCollection collection;

    /// <summary>
    /// -1 means before the first item; Current must not be read until MoveNext has returned true.
    /// </summary>
    int position = -1;
    public CollectionEnumerator(CSCollection collection)
    {
        this.collection = collection;
    }

    public bool MoveNext()
    {
        // getCount is UInt32, so for an empty list getCount() - 1 wraps to uint.MaxValue. The int
        // position is promoted to long for the comparison and would pass, so the non-zero test is
        // what stops an empty list from yielding an item. Example: with 3 items the position goes
        // -1, 0, 1, 2, with true each time; on the next call it stays at 2 and false is returned.
        // getCount is a native call and runs twice per step.
        if (collection.getCount() != 0 && position < (collection.getCount() - 1))
        {
            position++;
            return true;
        }
        else
        {
            return false;
        }
    }

    public void Reset()
    {
        position = -1;
    }

    public object Current
    {
        get
        {
            // Reads the item at the current position from the native list through getAt on every
            // access.
            return collection.getAt((UInt32)position);
        }
    }
    }

    /// <summary>
    /// Only the item's handle is passed. pItem must not be null, because reading Handle on null
    /// throws before the native call.
    /// </summary>
    public void add(CSItem	pItem)
	{
		CDLLFunctions.add_Collection (m_handle, pItem.Handle);
	}

	public UInt32 getCount()
	{
		// The native count at call time. The Count properties of all wrappers and every
		// enumerator's stopping point come from this value.
		return CDLLFunctions.getCount_Collection (m_handle);
	}

	public CSItem getAt (UInt32 index)
	{
		// The returned handle is mapped to a managed object and cast to CSItem. The cast throws
		// InvalidCastException if the mapped object is of another type; the typed wrappers then
		// narrow further with 'as'.
		return (CSItem) ObjectMapper.createCSObject(CDLLFunctions.getAt_Collection (m_handle, index));
	}

	public void addCollection(CSCollection	pCollection)
	{
		// Passes the other collection's handle to the native side, so pCollection must not be
		// null, as in add.
		CDLLFunctions.addCollection_Collection (m_handle, pCollection.Handle);
	}

	public void sortNames ()
	{
		CDLLFunctions.sortNames_Collection (m_handle);
	}

	/// <summary>
	/// Running enumerators are not told about the removal. Both enumerator kinds read the count
	/// again on each step, so the removal shows up in later steps of a loop that is already
	/// running.
	/// </summary>
	public void removeAt (UInt32	uIndex)
	{
		CDLLFunctions.removeAt_Collection (m_handle, uIndex);
	}

	public CSItem find (string name)
	{
		// The lookup by name is done natively, and the mapped result is cast to CSItem just as in
		// getAt.
		return (CSItem) ObjectMapper.createCSObject(CDLLFunctions.find_Collection (m_handle, name));
	}
  }; // CSCollection

	/// <summary>
	/// Top-level object. It exposes the project root, the resource root and a set of scalar
	/// settings, each read or written through CDLLFunctions on every access.
	/// </summary>
	public class CSRoot : CSObject
		{
		public CSRoot(System.UIntPtr handle) : base(handle)
		{
		}

		public CSProjectRoot ProjectRoot
		{
			get
			{
				// Each read asks the native side for the current project root and maps its handle.
				// The cast throws if the mapped object is not a CSProjectRoot.
				return (CSProjectRoot)ObjectMapper.createCSObject(CDLLFunctions.getProjectRoot_Root(m_handle));
			}
		}

		public CSProjectRoot CreateProjectRoot()
		{
			// Returns the new project root, mapped from the handle that the native create call
			// gives back.
			return (CSProjectRoot)ObjectMapper.createCSObject(CDLLFunctions.createProjectRoot_Root(m_handle));
		}

		public void RemoveProjectRoot()
		{
			// Only the native call happens here; wrappers already handed out for the old project
			// root are not touched in managed code.
			CDLLFunctions.removeProjectRoot_Root(m_handle);
		}

		public CSResourceRoot ResourceRoot
		{
			get
			{
				return (CSResourceRoot)ObjectMapper.createCSObject(CDLLFunctions.getResourceRoot_Root(m_handle));
			}
		}

		public CSResourceRoot CreateResourceRoot()
		{
			return (CSResourceRoot)ObjectMapper.createCSObject(CDLLFunctions.createResourceRoot_Root(m_handle));
		}

		public void RemoveResourceRoot()
		{
			CDLLFunctions.removeResourceRoot_Root(m_handle);
		}

		/// <summary>
		/// Crosses the boundary as a day count: the getter converts with CToCs.DateTimeFromDays and
		/// the setter with CsToC.DaysFromDateTime. A round trip therefore returns what those two
		/// conversions make of the value, not necessarily the DateTime that was assigned.
		/// </summary>
		public System.DateTime StartDay
		{
			get
			{
				return CToCs.DateTimeFromDays(CDLLFunctions.getStartDay_Root(m_handle));
			}
			set
			{
				CDLLFunctions.setStartDay_Root(m_handle, CsToC.DaysFromDateTime(value));
			}
		}

		public string ServerFile
		{
			get
			{
				return CDLLFunctions.getServerFile_Root(m_handle);
			}
			set
			{
				CDLLFunctions.setServerFile_Root(m_handle, value);
			}
		}

		public Boolean ServerProject
		{
			get
			{
				return CDLLFunctions.getServerProject_Root(m_handle);
			}
			set
			{
				CDLLFunctions.setServerProject_Root(m_handle, value);
			}
		}

		public UInt32 ServerFileSize
		{
			get
			{
				return CDLLFunctions.getServerFileSize_Root(m_handle);
			}
			set
			{
				CDLLFunctions.setServerFileSize_Root(m_handle, value);
			}
		}

		/// <summary>
		/// ServerTimeHigh and ServerTimeLow are separate native fields. Setting one leaves the
		/// other as it was, so updating both takes two calls.
		/// </summary>
		public UInt32 ServerTimeHigh
		{
			get
			{
				return CDLLFunctions.getServerTimeHigh_Root(m_handle);
			}
			set
			{
				CDLLFunctions.setServerTimeHigh_Root(m_handle, value);
			}
		}

		public UInt32 ServerTimeLow
		{
			get
			{
				return CDLLFunctions.getServerTimeLow_Root(m_handle);
			}
			set
			{
				CDLLFunctions.setServerTimeLow_Root(m_handle, value);
			}
		}

		public string ClientGuid
		{
			get
			{
				return CDLLFunctions.getClientGuid_Root(m_handle);
			}
			set
			{
				CDLLFunctions.setClientGuid_Root(m_handle, value);
			}
		}


		public string CostUnit
		{
			get
			{
				return CDLLFunctions.getCostUnit_Root(m_handle);
			}
			set
			{
				CDLLFunctions.setCostUnit_Root(m_handle, value);
			}
		}
	} // CSRoot


  /// <summary>
  /// Holds a resource reference, a percentage and an overtime flag, all stored on the native side.
  /// </summary>
  public class CSResourceAssignment : CSItem
  {
	public CSResourceAssignment(System.UIntPtr handle) : base(handle)
	{
	}

	public CSResource Resource
	{
		get { return (CSResource) ObjectMapper.createCSObject(CDLLFunctions.getResource_ResourceAssignment(m_handle)); }
		// The setter reads value.Handle, so assigning null throws NullReferenceException instead
		// of clearing the link.
		set { CDLLFunctions.setResource_ResourceAssignment( m_handle, value.Handle ); }
	}

	public uint Percentage
	{
		get { return CDLLFunctions.getPercentage_ResourceAssignment(m_handle); }
		// No range check is made in managed code; the value goes to the native setter as given.
		set { CDLLFunctions.setPercentage_ResourceAssignment(m_handle, value); }
	}

	public bool OvertimeAllocation
	{
		get { return CDLLFunctions.getOvertimeAllocation_ResourceAssignment(m_handle); }
		set { CDLLFunctions.setOvertimeAllocation_ResourceAssignment(m_handle, value); }
	}
  } // CSResourceAssignment
  
  /// <summary>
  /// Typed view over a collection of resource assignments, built like CSItems. Count and the
  /// indexer read the collection directly, and the nested enumerator steps through indices
  /// 0..Count-1.
  /// </summary>
  public class CSResourceAssignments
  {
	CSCollection	_ResourceAssignments;

	// Enumerator method you can call if available
	public System.Collections.IEnumerator GetEnumerator()
	{
        return new CSResourceAssignmentsEnumerator(this);
	}

	private class CSResourceAssignmentsEnumerator : System.Collections.IEnumerator
	{
		public CSResourceAssignmentsEnumerator (CSResourceAssignments content)
		{
			m_collection = content;
			m_index = -1;
		}

		#region IEnumerator members

		public void Reset ()
		{
			m_index = -1;
		}

		public object Current
		{
			get
			{
				// Goes through the typed indexer, so an item that is not a CSResourceAssignment
				// comes back as null instead of throwing.
				return m_collection[(uint)m_index];
			}
		}

		public bool MoveNext ()
		{
			m_index++;
			if (m_index >= m_collection.Count)
			{
				return false;
			}
			return true;
		}
		#endregion

		private CSResourceAssignments		m_collection;
		private int							m_index;
	}

	public int Count
	{
		get
		{
			return (int) _ResourceAssignments.getCount();
		}
	}

	internal CSResourceAssignments(CSCollection content)
	{
	  _ResourceAssignments = content;
	}

	public CSResourceAssignment this[uint index]
	{
		get
		{
		  // 'as' gives null for a mapped object of another type. An index past the end is not
		  // checked here; it is left to CSCollection.getAt and the native call.
		  return _ResourceAssignments.getAt(index) as CSResourceAssignment;
		}
	}
  }; // CSResourceAssignments
  
	/// <summary>
	/// Named item holding a file name and a list of objects. From outside, the list is reached
	/// through getObjectCount, getObjectCollection and addObject.
	/// </summary>
	public class CSFileInclude : CSNamedItem
		{
		public CSFileInclude(System.UIntPtr handle) : base(handle)
		{
		}

		public uint getObjectCount()
		{
			return CDLLFunctions.getObjectCount_FileInclude (m_handle);
		}

		private CSItem getObjectAt (uint index)
		{
			// A zero handle from the native side means there is no object at that index, and it is
			// returned as null without going to the mapper.
			UIntPtr h = CDLLFunctions.getObjectAt_FileInclude (m_handle, index);
			if (h != UIntPtr.Zero)
			{
				return (CSItem) ObjectMapper.createCSObject(h);
			}
			return null;
		}

		public CSCollection getObjectCollection()
		{
		// Each call maps the native collection handle again. The result is a plain CSCollection,
		// not a typed wrapper.
		return (CSCollection) ObjectMapper.createCSObject(CDLLFunctions.getObjectCollection_FileInclude (m_handle));
		}

		public void addObject (CSItem pObject)
		{
			// pObject must not be null, because its Handle is read before the native call.
			CDLLFunctions.addObject_FileInclude (m_handle, pObject.Handle);
		}

		private bool removeObject(CSItem pObject)
		{
			// A null argument returns false without a native call. Otherwise the native call's
			// bool result is returned as is.
			if (pObject == null)
			{
				return false;
			}
			return CDLLFunctions.removeObject_FileInclude (this.Handle, pObject.Handle);
		}

		public string FileName
		{
		get { return CDLLFunctions.getFileName_FileInclude(m_handle); }
		set { CDLLFunctions.setFileName_FileInclude( m_handle, value); }
		}
	} // CSFileInclude
  
	/// <summary>
	/// Typed view over a collection of CSFileInclude. It uses the same enumerator pattern as
	/// CSItems and adds lookup by name.
	/// </summary>
	public class CSFileIncludes
	{
	CSCollection _FileIncludes;
	// Enumerator method you can call if available
	public System.Collections.IEnumerator GetEnumerator()
	{
		return new CSFileIncludesEnumerator(this);
	}
	private class CSFileIncludesEnumerator : System.Collections.IEnumerator
	{
		public CSFileIncludesEnumerator (CSFileIncludes content)
		{
			m_collection = content;
			m_index = -1;
		}
		#region IEnumerator members
		public void Reset ()
		{
			m_index = -1;
		}
		public object Current
		{
			get
			{
				return m_collection[(uint)m_index];
			}
		}
		public bool MoveNext ()
		{
			m_index++;
			if (m_index >= m_collection.Count)
			{
				return false;
			}
			return true;
		}
		#endregion
		private CSFileIncludes		m_collection;
		private int							m_index;
	}

	public int Count
	{
		get
		{
			return (int) _FileIncludes.getCount();
		}
	}

	internal CSFileIncludes(CSCollection content)
	{
		_FileIncludes = content;
	}

	public CSFileInclude this[uint index]
	{
		get
		{
			return _FileIncludes.getAt(index) as CSFileInclude;
		}
	}

	public CSFileInclude this[string name]
	{
		get
		{
			// Name lookup uses CSCollection.find. 'as' turns a match of another type into null.
			return _FileIncludes.find(name) as CSFileInclude;
		}
	}
	}; // CSFileIncludes
  
	/// <summary>
	/// Named item that owns a list of file includes. The list can be read by index (GetIncludeCount
	/// with GetIncludeAt), as a CSFileIncludes view (Includes), or by name (FindInclude). It is
	/// changed through CreateInclude and removeInclude.
	/// </summary>
	public class CSConfiguration : CSNamedItem
		{
		public CSConfiguration(System.UIntPtr handle) : base(handle)
		{
		}

		public uint GetIncludeCount()
		{
			return CDLLFunctions.getIncludeCount_Configuration (m_handle);
		}

		public CSFileInclude GetIncludeAt (uint index)
		{
			// Loop over indices 0 to GetIncludeCount()-1. A zero handle from the native side is
			// returned as null.
			UIntPtr h = CDLLFunctions.getIncludeAt_Configuration (m_handle, index);
			if (h != UIntPtr.Zero)
			{
				return (CSFileInclude) ObjectMapper.createCSObject(h);
			}
			return null;
		}

		public CSFileIncludes Includes
		{
			get
			{
				// Every read builds a new CSFileIncludes around a freshly mapped collection, which
				// costs a native call and an allocation. Keep the result in a local when looping.
				return new CSFileIncludes((CSCollection) ObjectMapper.createCSObject(CDLLFunctions.getIncludeCollection_Configuration (m_handle)));
			}
		}

		public CSFileInclude FindInclude (string strName)
		{
			// A zero handle from the native lookup is returned as null rather than mapped.
			UIntPtr h = CDLLFunctions.findInclude_Configuration (m_handle, strName);
			if (h != UIntPtr.Zero)
			{
				return (CSFileInclude) ObjectMapper.createCSObject(h);
			}
			return null;
		}

		public CSFileInclude CreateInclude()
		{
			// The native handle goes straight to the mapper and the cast, and whatever they yield
			// is returned.
			return (CSFileInclude) ObjectMapper.createCSObject(CDLLFunctions.createInclude_Configuration (m_handle));
		}

		public bool removeInclude(CSFileInclude pInclude)
		{
			// Null is answered with false in managed code; otherwise the native bool result is
			// passed back.
			if (pInclude == null)
			{
				return false;
			}

			return CDLLFunctions.removeInclude_Configuration (this.Handle, pInclude.Handle);
		}
  } // CSConfiguration
  
  /// <summary>
  /// Typed view over a collection of configurations, with lookup by index and by name.
  /// </summary>
  public class CSConfigurations
  {
	CSCollection	_Configurations;

	// Enumerator method you can call if available
	public System.Collections.IEnumerator GetEnumerator()
	{
        return new CSConfigurationsEnumerator(this);
	}

	private class CSConfigurationsEnumerator : System.Collections.IEnumerator
	{
		public CSConfigurationsEnumerator (CSConfigurations content)
		{
			m_collection = content;
			m_index = -1;
		}

		#region IEnumerator members

		public void Reset ()
		{
			m_index = -1;
		}

		public object Current
		{
			get
			{
				return m_collection[(uint)m_index];
			}
		}

		public bool MoveNext ()
		{
			m_index++;
			if (m_index >= m_collection.Count)
			{
				return false;
			}
			return true;
		}
		#endregion

		private CSConfigurations		m_collection;
		private int							m_index;
	}

	public int Count
	{
		get
		{
			return (int) _Configurations.getCount();
		}
	}

	internal CSConfigurations(CSCollection content)
	{
	  _Configurations = content;
	}

	public CSConfiguration this[uint index]
	{
		get
		{
		  return _Configurations.getAt(index) as CSConfiguration;
		}
	}

	public CSConfiguration this[string name]
	{
		get
		{
		  return _Configurations.find(name) as CSConfiguration;
		}
	}
  } // CSConfigurations
  
	/// <summary>
	/// Owns the task list, a project start day and ten task custom name slots numbered 00 to 09.
	/// Each slot has its own native getter and setter, and nothing is shared between slots.
	/// </summary>
	public class CSProjectRoot : CSItem
		{
		public CSProjectRoot(System.UIntPtr handle) : base(handle)
		{
		}

		public uint GetTaskCount()
		{
			return CDLLFunctions.getTaskCount_ProjectRoot(m_handle);
		}

		public CSTask GetTaskAt(uint index)
		{
			// Indices run from 0 to GetTaskCount()-1. A zero handle is returned as null.
			UIntPtr h = CDLLFunctions.getTaskAt_ProjectRoot(m_handle, index);
			if (h != UIntPtr.Zero)
			{
				return (CSTask)ObjectMapper.createCSObject(h);
			}
			return null;
		}

		public CSTasks Tasks
		{
			get
			{
				// A new CSTasks is built around a freshly mapped collection on every read.
				return new CSTasks((CSCollection)ObjectMapper.createCSObject(CDLLFunctions.getTaskCollection_ProjectRoot(m_handle)));
			}
		}

		public CSTask FindTask(string strName)
		{
			UIntPtr h = CDLLFunctions.findTask_ProjectRoot(m_handle, strName);
			if (h != UIntPtr.Zero)
			{
				return (CSTask)ObjectMapper.createCSObject(h);
			}
			return null;
		}

		public CSTask CreateTask()
		{
			return (CSTask)ObjectMapper.createCSObject(CDLLFunctions.createTask_ProjectRoot(m_handle));
		}

		public bool removeTask(CSTask pTask)
		{
			// Null returns false without reaching the native side.
			if (pTask == null)
			{
				return false;
			}

			return CDLLFunctions.removeTask_ProjectRoot(this.Handle, pTask.Handle);
		}

		/// <summary>
		/// Separate from CSRoot.StartDay: this setter writes only through setStartDay_ProjectRoot,
		/// using the same day-count conversion.
		/// </summary>
		public System.DateTime StartDay
		{
			get
			{
				return CToCs.DateTimeFromDays(CDLLFunctions.getStartDay_ProjectRoot(m_handle));
			}
			set
			{
				CDLLFunctions.setStartDay_ProjectRoot(m_handle, CsToC.DaysFromDateTime(value));
			}
		}


		/// <summary>
		/// Each of the ten TaskCustomName properties forwards to its own pair of CDLLFunctions
		/// entries. Adding a slot means adding a property and the matching native pair.
		/// </summary>
		public string TaskCustomName00
		{
			get
			{
				return CDLLFunctions.getTaskCustomName00_ProjectRoot(m_handle);
			}
			set
			{
				CDLLFunctions.setTaskCustomName00_ProjectRoot(m_handle, value);
			}
		}

		public string TaskCustomName01
		{
			get
			{
				return CDLLFunctions.getTaskCustomName01_ProjectRoot(m_handle);
			}
			set
			{
				CDLLFunctions.setTaskCustomName01_ProjectRoot(m_handle, value);
			}
		}

		public string TaskCustomName02
		{
			get
			{
				return CDLLFunctions.getTaskCustomName02_ProjectRoot(m_handle);
			}
			set
			{
				CDLLFunctions.setTaskCustomName02_ProjectRoot(m_handle, value);
			}
		}

		public string TaskCustomName03
		{
			get
			{
				return CDLLFunctions.getTaskCustomName03_ProjectRoot(m_handle);
			}
			set
			{
				CDLLFunctions.setTaskCustomName03_ProjectRoot(m_handle, value);
			}
		}

		public string TaskCustomName04
		{
			get
			{
				return CDLLFunctions.getTaskCustomName04_ProjectRoot(m_handle);
			}
			set
			{
				CDLLFunctions.setTaskCustomName04_ProjectRoot(m_handle, value);
			}
		}

		public string TaskCustomName05
		{
			get
			{
				return CDLLFunctions.getTaskCustomName05_ProjectRoot(m_handle);
			}
			set
			{
				CDLLFunctions.setTaskCustomName05_ProjectRoot(m_handle, value);
			}
		}

		public string TaskCustomName06
		{
			get
			{
				return CDLLFunctions.getTaskCustomName06_ProjectRoot(m_handle);
			}
			set
			{
				CDLLFunctions.setTaskCustomName06_ProjectRoot(m_handle, value);
			}
		}

		public string TaskCustomName07
		{
			get
			{
				return CDLLFunctions.getTaskCustomName07_ProjectRoot(m_handle);
			}
			set
			{
				CDLLFunctions.setTaskCustomName07_ProjectRoot(m_handle, value);
			}
		}

		public string TaskCustomName08
		{
			get
			{
				return CDLLFunctions.getTaskCustomName08_ProjectRoot(m_handle);
			}
			set
			{
				CDLLFunctions.setTaskCustomName08_ProjectRoot(m_handle, value);
			}
		}

		public string TaskCustomName09
		{
			get
			{
				return CDLLFunctions.getTaskCustomName09_ProjectRoot(m_handle);
			}
			set
			{
				CDLLFunctions.setTaskCustomName09_ProjectRoot(m_handle, value);
			}
		}
	} // CSProjectRoot
  
  /// <summary>
  /// Typed view over a collection of project roots, reached by index only; there is no name
  /// indexer.
  /// </summary>
  public class CSProjectRoots
  {
	CSCollection	_ProjectRoots;

	// Enumerator method you can call if available
	public System.Collections.IEnumerator GetEnumerator()
	{
        return new CSProjectRootsEnumerator(this);
	}

	private class CSProjectRootsEnumerator : System.Collections.IEnumerator
	{
		public CSProjectRootsEnumerator (CSProjectRoots content)
		{
			m_collection = content;
			m_index = -1;
		}

		#region IEnumerator members

		public void Reset ()
		{
			m_index = -1;
		}

		public object Current
		{
			get
			{
				// Reads through the typed indexer, so an item that is not a CSProjectRoot is
				// yielded as null.
				return m_collection[(uint)m_index];
			}
		}

		public bool MoveNext ()
		{
			m_index++;
			if (m_index >= m_collection.Count)
			{
				return false;
			}
			return true;
		}
		#endregion

		private CSProjectRoots		m_collection;
		private int					m_index;
	}

	public int Count
	{
		get
		{
		return (int) _ProjectRoots.getCount();
		}
	}

	internal CSProjectRoots(CSCollection content)
	{
	  _ProjectRoots = content;
	}

	public CSProjectRoot this[uint index]
	{
		get
		{
		  return _ProjectRoots.getAt(index) as CSProjectRoot;
		}
	}
  }; // CSProjectRoots
  
	/// <summary>
	/// Adds nothing to CSNamedItem except the constructor. Its type lets the 'as' casts in
	/// CSStoredObjects tell these items apart from others.
	/// </summary>
	public class CSStoredObject : CSNamedItem
		{
		public CSStoredObject(System.UIntPtr handle) : base(handle)
		{
		}
	} // CSStoredObject
  
	/// <summary>
	/// Typed view over stored objects, by index or by name; an item of another type is returned as
	/// null.
	/// </summary>
	public class CSStoredObjects
	{
	CSCollection _StoredObjects;
	// Enumerator method you can call if available
	public System.Collections.IEnumerator GetEnumerator()
	{
		return new CSStoredObjectsEnumerator(this);
	}
	private class CSStoredObjectsEnumerator : System.Collections.IEnumerator
	{
		public CSStoredObjectsEnumerator (CSStoredObjects content)
		{
			m_collection = content;
			m_index = -1;
		}
		#region IEnumerator members
		public void Reset ()
		{
			m_index = -1;
		}
		public object Current
		{
			get
			{
				return m_collection[(uint)m_index];
			}
		}
		public bool MoveNext ()
		{
			m_index++;
			if (m_index >= m_collection.Count)
			{
				return false;
			}
			return true;
		}
		#endregion
		private CSStoredObjects		m_collection;
		private int							m_index;
	}

	public int Count
	{
		get
		{
			return (int) _StoredObjects.getCount();
		}
	}

	internal CSStoredObjects(CSCollection content)
	{
		_StoredObjects = content;
	}

	public CSStoredObject this[uint index]
	{
		get
		{
			return _StoredObjects.getAt(index) as CSStoredObject;
		}
	}

	public CSStoredObject this[string name]
	{
		get
		{
			return _StoredObjects.find(name) as CSStoredObject;
		}
	}
	}; // CSStoredObjects
  
	/// <summary>
	/// Named item with one date, stored natively as a day count and converted both ways like the
	/// StartDay properties.
	/// </summary>
	public class CSCalendarEntry : CSNamedItem
		{
		public CSCalendarEntry(System.UIntPtr handle) : base(handle)
		{
		}
		public System.DateTime Date
		{
			get
			{
				return CToCs.DateTimeFromDays(CDLLFunctions.getDate_CalendarEntry(m_handle));
			}
			set
			{
				CDLLFunctions.setDate_CalendarEntry(m_handle, CsToC.DaysFromDateTime(value));
			}
		}
  } // CSCalendarEntry
  
	/// <summary>
	/// Typed view over calendar entries, by index or by name, following the CSItems enumerator
	/// pattern.
	/// </summary>
	public class CSCalendarEntries
	{
	CSCollection _CalendarEntries;
	// Enumerator method you can call if available
	public System.Collections.IEnumerator GetEnumerator()
	{
		return new CSCalendarEntriesEnumerator(this);
	}
	private class CSCalendarEntriesEnumerator : System.Collections.IEnumerator
	{
		public CSCalendarEntriesEnumerator (CSCalendarEntries content)
		{
			m_collection = content;
			m_index = -1;
		}
		#region IEnumerator members
		public void Reset ()
		{
			m_index = -1;
		}
		public object Current
		{
			get
			{
				return m_collection[(uint)m_index];
			}
		}
		public bool MoveNext ()
		{
			m_index++;
			if (m_index >= m_collection.Count)
			{
				return false;
			}
			return true;
		}
		#endregion
		private CSCalendarEntries		m_collection;
		private int							m_index;
	}

	public int Count
	{
		get
		{
			return (int) _CalendarEntries.getCount();
		}
	}

	internal CSCalendarEntries(CSCollection content)
	{
		_CalendarEntries = content;
	}

	public CSCalendarEntry this[uint index]
	{
		get
		{
			return _CalendarEntries.getAt(index) as CSCalendarEntry;
		}
	}

	public CSCalendarEntry this[string name]
	{
		get
		{
			return _CalendarEntries.find(name) as CSCalendarEntry;
		}
	}
	}; // CSCalendarEntries
  
	/// <summary>
	/// Carries one working time value. WorkingTime is a uint passed to and from the native side
	/// unchanged. CSCalendar uses this type for both its availabilities and its extra times.
	/// </summary>
	public class CSDailyAvailability : CSItem
		{
		public CSDailyAvailability(System.UIntPtr handle) : base(handle)
		{
		}

		public uint WorkingTime
		{
		get { return CDLLFunctions.getWorkingTime_DailyAvailability(m_handle); }
		set { CDLLFunctions.setWorkingTime_DailyAvailability( m_handle, value); }
		}
	} // CSDailyAvailability
  
	/// <summary>
	/// Typed view over daily availabilities by index only. CSCalendar builds it for both its
	/// availability list and its extra-times list.
	/// </summary>
	public class CSDailyAvailabilities
	{
	CSCollection _DailyAvailabilities;
	// Enumerator method you can call if available
	public System.Collections.IEnumerator GetEnumerator()
	{
		return new CSDailyAvailabilitiesEnumerator(this);
	}
	private class CSDailyAvailabilitiesEnumerator : System.Collections.IEnumerator
	{
		public CSDailyAvailabilitiesEnumerator (CSDailyAvailabilities content)
		{
			m_collection = content;
			m_index = -1;
		}
		#region IEnumerator members
		public void Reset ()
		{
			m_index = -1;
		}
		public object Current
		{
			get
			{
				return m_collection[(uint)m_index];
			}
		}
		public bool MoveNext ()
		{
			m_index++;
			if (m_index >= m_collection.Count)
			{
				return false;
			}
			return true;
		}
		#endregion
		private CSDailyAvailabilities		m_collection;
		private int							m_index;
	}

	public int Count
	{
		get
		{
			return (int) _DailyAvailabilities.getCount();
		}
	}

	internal CSDailyAvailabilities(CSCollection content)
	{
		_DailyAvailabilities = content;
	}

	public CSDailyAvailability this[uint index]
	{
		get
		{
			return _DailyAvailabilities.getAt(index) as CSDailyAvailability;
		}
	}
	}; // CSDailyAvailabilities
  
	/// <summary>
	/// Points at a CSCalendar for a span from StartDay to EndDay. Both dates use the day-count
	/// conversion and are set independently of each other.
	/// </summary>
	public class CSCalendarReference : CSItem
		{
		public CSCalendarReference(System.UIntPtr handle) : base(handle)
		{
		}

		public CSCalendar Calendar
		{
			get { return (CSCalendar) ObjectMapper.createCSObject(CDLLFunctions.getCalendar_CalendarReference(m_handle)); }
			// Assigning null throws when value.Handle is read.
			set { CDLLFunctions.setCalendar_CalendarReference( m_handle, value.Handle ); }
		}

		public System.DateTime StartDay
		{
			get
			{
				return CToCs.DateTimeFromDays(CDLLFunctions.getStartDay_CalendarReference(m_handle));
			}
			set
			{
				CDLLFunctions.setStartDay_CalendarReference(m_handle, CsToC.DaysFromDateTime(value));
			}
		}

		public System.DateTime EndDay
		{
			get
			{
				return CToCs.DateTimeFromDays(CDLLFunctions.getEndDay_CalendarReference(m_handle));
			}
			set
			{
				CDLLFunctions.setEndDay_CalendarReference(m_handle, CsToC.DaysFromDateTime(value));
			}
		}
	} // CSCalendarReference
  
	/// <summary>
	/// Typed view over calendar references by index only.
	/// </summary>
	public class CSCalendarReferences
	{
	CSCollection _CalendarReferences;
	// Enumerator method you can call if available
	public System.Collections.IEnumerator GetEnumerator()
	{
		return new CSCalendarReferencesEnumerator(this);
	}
	private class CSCalendarReferencesEnumerator : System.Collections.IEnumerator
	{
		public CSCalendarReferencesEnumerator (CSCalendarReferences content)
		{
			m_collection = content;
			m_index = -1;
		}
		#region IEnumerator members
		public void Reset ()
		{
			m_index = -1;
		}
		public object Current
		{
			get
			{
				return m_collection[(uint)m_index];
			}
		}
		public bool MoveNext ()
		{
			m_index++;
			if (m_index >= m_collection.Count)
			{
				return false;
			}
			return true;
		}
		#endregion
		private CSCalendarReferences		m_collection;
		private int							m_index;
	}

	public int Count
	{
		get
		{
			return (int) _CalendarReferences.getCount();
		}
	}

	internal CSCalendarReferences(CSCollection content)
	{
		_CalendarReferences = content;
	}

	public CSCalendarReference this[uint index]
	{
		get
		{
			return _CalendarReferences.getAt(index) as CSCalendarReference;
		}
	}
	}; // CSCalendarReferences
  
	/// <summary>
	/// Refers to a predecessor task and carries two flags, Strong and Linking, each stored on the
	/// native side.
	/// </summary>
	public class CSDependency : CSItem
		{
		public CSDependency(System.UIntPtr handle) : base(handle)
		{
		}
		public CSTask Predecessor
		{
			get { return (CSTask) ObjectMapper.createCSObject(CDLLFunctions.getPredecessor_Dependency(m_handle)); }
			// The setter reads value.Handle, so a null predecessor throws instead of being stored.
			set { CDLLFunctions.setPredecessor_Dependency( m_handle, value.Handle ); }
		}

		public bool Strong
		{
		get { return CDLLFunctions.getStrong_Dependency(m_handle); }
		set { CDLLFunctions.setStrong_Dependency( m_handle, value); }
		}

		public bool Linking
		{
		get { return CDLLFunctions.getLinking_Dependency(m_handle); }
		set { CDLLFunctions.setLinking_Dependency( m_handle, value); }
		}
  } // CSDependency
  
	/// <summary>
	/// Typed view over dependencies by index only. Like the other views, it re-reads Count on each
	/// enumeration step.
	/// </summary>
	public class CSDependencies
	{
	CSCollection _Dependencies;
	// Enumerator method you can call if available
	public System.Collections.IEnumerator GetEnumerator()
	{
		return new CSDependenciesEnumerator(this);
	}
	private class CSDependenciesEnumerator : System.Collections.IEnumerator
	{
		public CSDependenciesEnumerator (CSDependencies content)
		{
			m_collection = content;
			m_index = -1;
		}
		#region IEnumerator members
		public void Reset ()
		{
			m_index = -1;
		}
		public object Current
		{
			get
			{
				return m_collection[(uint)m_index];
			}
		}
		public bool MoveNext ()
		{
			m_index++;
			if (m_index >= m_collection.Count)
			{
				return false;
			}
			return true;
		}
		#endregion
		private CSDependencies		m_collection;
		private int							m_index;
	}

	public int Count
	{
		get
		{
			return (int) _Dependencies.getCount();
		}
	}

	internal CSDependencies(CSCollection content)
	{
		_Dependencies = content;
	}

	public CSDependency this[uint index]
	{
		get
		{
			return _Dependencies.getAt(index) as CSDependency;
		}
	}
	}; // CSDependencies
  
	/// <summary>
	/// Holds two separate lists of CSDailyAvailability, the availabilities and the extra times.
	/// Each list has its own count, indexed getter, collection view, create and remove calls. The
	/// calendar also holds a free-day set and a flag named AllowFreedayExtratimes. An item is
	/// removed through the remove method of the list it came from.
	/// </summary>
	public class CSCalendar : CSNamedItem
		{
		public CSCalendar(System.UIntPtr handle) : base(handle)
		{
		}

		public uint GetAvailabilityCount()
		{
			return CDLLFunctions.getAvailabilityCount_Calendar(m_handle);
		}

		public CSDailyAvailability GetAvailabilityAt(uint index)
		{
			// A zero handle is returned as null rather than mapped.
			UIntPtr h = CDLLFunctions.getAvailabilityAt_Calendar(m_handle, index);
			if (h != UIntPtr.Zero)
			{
				return (CSDailyAvailability)ObjectMapper.createCSObject(h);
			}
			return null;
		}

		public CSDailyAvailabilities Availabilities
		{
			get
			{
				// Each read builds a new view around a freshly mapped native collection.
				return new CSDailyAvailabilities((CSCollection)ObjectMapper.createCSObject(CDLLFunctions.getAvailabilityCollection_Calendar(m_handle)));
			}
		}

		public CSDailyAvailability CreateAvailability()
		{
			return (CSDailyAvailability)ObjectMapper.createCSObject(CDLLFunctions.createAvailability_Calendar(m_handle));
		}

		public bool removeAvailability(CSDailyAvailability pAvailability)
		{
			if (pAvailability == null)
			{
				return false;
			}

			return CDLLFunctions.removeAvailability_Calendar(this.Handle, pAvailability.Handle);
		}

		public uint GetExtraTimesCount()
		{
			return CDLLFunctions.getExtraTimesCount_Calendar(m_handle);
		}

		public CSDailyAvailability GetExtraTimesAt(uint index)
		{
			UIntPtr h = CDLLFunctions.getExtraTimesAt_Calendar(m_handle, index);
			if (h != UIntPtr.Zero)
			{
				return (CSDailyAvailability)ObjectMapper.createCSObject(h);
			}
			return null;
		}

		public CSDailyAvailabilities ExtraTimess
		{
			get
			{
				// Same view type as Availabilities, but built from the extra-times collection
				// handle.
				return new CSDailyAvailabilities((CSCollection)ObjectMapper.createCSObject(CDLLFunctions.getExtraTimesCollection_Calendar(m_handle)));
			}
		}

		public CSDailyAvailability CreateExtraTimes()
		{
			return (CSDailyAvailability)ObjectMapper.createCSObject(CDLLFunctions.createExtraTimes_Calendar(m_handle));
		}

		public bool removeExtraTimes(CSDailyAvailability pExtraTimes)
		{
			if (pExtraTimes == null)
			{
				return false;
			}

			// Null returns false without a native call; otherwise the native bool result is
			// returned.
			return CDLLFunctions.removeExtraTimes_Calendar(this.Handle, pExtraTimes.Handle);
		}

		public CSFreeDaySet FreeDays
		{
			get { return (CSFreeDaySet) ObjectMapper.createCSObject(CDLLFunctions.getFreeDays_Calendar(m_handle)); }
			// The setter reads value.Handle, so assigning null throws.
			set { CDLLFunctions.setFreeDays_Calendar( m_handle, value.Handle ); }
		}

		public bool AllowFreedayExtratimes
		{
		get { return CDLLFunctions.getAllowFreedayExtratimes_Calendar(m_handle); }
		set { CDLLFunctions.setAllowFreedayExtratimes_Calendar( m_handle, value); }
		}
	} // CSCalendar
  
	/// <summary>
	/// Typed view over calendars, by index or by name; an item of another type is returned as null.
	/// </summary>
	public class CSCalendars
	{
	CSCollection _Calendars;
	// Enumerator method you can call if available
	public System.Collections.IEnumerator GetEnumerator()
	{
		return new CSCalendarsEnumerator(this);
	}
	private class CSCalendarsEnumerator : System.Collections.IEnumerator
	{
		public CSCalendarsEnumerator (CSCalendars content)
		{
			m_collection = content;
			m_index = -1;
		}
		#region IEnumerator members
		public void Reset ()
		{
			m_index = -1;
		}
		public object Current
		{
			get
			{
				return m_collection[(uint)m_index];
			}
		}
		public bool MoveNext ()
		{
			m_index++;
			if (m_index >= m_collection.Count)
			{
				return false;
			}
			return true;
		}
		#endregion
		private CSCalendars		m_collection;
		private int							m_index;
	}

	public int Count
	{
		get
		{
			return (int) _Calendars.getCount();
		}
	}

	internal CSCalendars(CSCollection content)
	{
		_Calendars = content;
	}

	public CSCalendar this[uint index]
	{
		get
		{
			return _Calendars.getAt(index) as CSCalendar;
		}
	}

	public CSCalendar this[string name]
	{
		get
		{
			return _Calendars.find(name) as CSCalendar;
		}
	}
	}; // CSCalendars
  
	/// <summary>
	/// Joins a resource with a reservation task. Reservation has no setter; it changes only through
	/// CreateReservation and RemoveReservation.
	/// </summary>
	public class CSSprintAssignment : CSItem
		{
		public CSSprintAssignment(System.UIntPtr handle) : base(handle)
		{
		}
		public CSTask Reservation
		{
			get { return (CSTask) ObjectMapper.createCSObject(CDLLFunctions.getReservation_SprintAssignment(m_handle)); }
		}

		public CSTask CreateReservation()
		{
			// Returns the CSTask mapped from the handle that the native create call gives back.
			return (CSTask)ObjectMapper.createCSObject(CDLLFunctions.createReservation_SprintAssignment(m_handle));
		}

		public void RemoveReservation()
		{
			CDLLFunctions.removeReservation_SprintAssignment(m_handle);
		}

		public CSResource Resource
		{
			get { return (CSResource) ObjectMapper.createCSObject(CDLLFunctions.getResource_SprintAssignment(m_handle)); }
			// Assigning null throws when value.Handle is read.
			set { CDLLFunctions.setResource_SprintAssignment( m_handle, value.Handle ); }
		}
	} // CSSprintAssignment
  
	/// <summary>
	/// Typed view over sprint assignments by index only. Current and the indexer return null for
	/// items of another type.
	/// </summary>
	public class CSSprintAssignments
	{
	CSCollection _SprintAssignments;
	// Enumerator method you can call if available
	public System.Collections.IEnumerator GetEnumerator()
	{
		return new CSSprintAssignmentsEnumerator(this);
	}
	private class CSSprintAssignmentsEnumerator : System.Collections.IEnumerator
	{
		public CSSprintAssignmentsEnumerator (CSSprintAssignments content)
		{
			m_collection = content;
			m_index = -1;
		}
		#region IEnumerator members
		public void Reset ()
		{
			m_index = -1;
		}
		public object Current
		{
			get
			{
				return m_collection[(uint)m_index];
			}
		}
		public bool MoveNext ()
		{
			m_index++;
			if (m_index >= m_collection.Count)
			{
				return false;
			}
			return true;
		}
		#endregion
		private CSSprintAssignments		m_collection;
		private int							m_index;
	}

	public int Count
	{
		get
		{
			return (int) _SprintAssignments.getCount();
		}
	}

	internal CSSprintAssignments(CSCollection content)
	{
		_SprintAssignments = content;
	}

	public CSSprintAssignment this[uint index]
	{
		get
		{
			return _SprintAssignments.getAt(index) as CSSprintAssignment;
		}
	}
	}; // CSSprintAssignments
}
