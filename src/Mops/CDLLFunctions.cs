/*
 * Declares the managed side of a native object model held in csdbc.dll: every member is a static
 * extern P/Invoke entry point using the stdcall convention, with strings marshaled as UTF-16.
 * Native objects never cross the boundary. They are addressed by opaque handles: UIntPtr for
 * object handles, and UInt32 for the handles CIDB_open and CIDB_getRootObject return. A caller
 * opens a database, gets its root, and walks the object graph through Count/At/Collection/find
 * calls. It changes the graph through create/remove calls and reads or writes properties through
 * get/set pairs. The trailing enum groups map each enum between values and strings.
 */
using System;
using System.Runtime.InteropServices;


namespace Mops
{

	/// <summary>
	/// Holds no fields and no state; it only forwards calls, so the validity of each handle passed
	/// in is entirely the caller's responsibility. Every entry point names csdbc.dll, so the DLL is
	/// resolved on the first call to any of them, and a missing DLL or export surfaces as
	/// DllNotFoundException or EntryPointNotFoundException at that call rather than at load time.
	/// Handles of different native classes share the UIntPtr type, so the compiler cannot catch a
	/// Task handle passed where a Resource handle is expected.
	/// </summary>
	public class CDLLFunctions
	{
		// ---- CLASS Session -------------------------

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void releaseHandle( UIntPtr handle ) ;
		
		/// <summary>
		/// Returns the class tag as a raw UInt32, whereas getClassType_Object below returns the
		/// same kind of information typed as ClassType. A caller comparing the two results must
		/// cast one of them, for example (UInt32)getClassType_Object(h) == getClassType(h).
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getClassType( UIntPtr handle ) ;

		/// <summary>
		/// Returns IntPtr instead of string, so the marshaler neither copies nor frees the native
		/// text. The caller reads it itself, for example with Marshal.PtrToStringUni, and must do
		/// so while the native buffer is still alive.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getUniqueID_Item( UIntPtr handle ) ;

		/// <summary>
		/// Takes no handle, so it acts on library-wide state rather than on one object; any handle
		/// obtained before the call should be treated as unusable afterwards unless the native side
		/// documents otherwise.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void cleanup() ;

		/// <summary>
		/// Passes one object handle to the native side and returns nothing, so the call gives no
		/// success or failure result.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void registerObject( UIntPtr handle ) ;

		/// <summary>
		/// First step of a two-level walk: this count bounds the aggregationIndex accepted by the
		/// three calls that follow. Indices are unsigned 32-bit, so a negative index cannot be
		/// expressed.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getCIAggregationCount( UIntPtr handle ) ;

		/// <summary>
		/// Gives the member count of one aggregation chosen by aggregationIndex; together with
		/// getCIAggregationCount it forms a nested loop, outer over aggregations and inner over
		/// their members.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getCIAggregationMemberCount( UIntPtr handle, UInt32 aggregationIndex) ;

		/// <summary>
		/// Returns the aggregation's type as a raw UInt32 rather than a managed enum, so callers
		/// interpret the number themselves.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getCIAggregationType( UIntPtr handle, UInt32 aggregationIndex) ;

		/// <summary>
		/// Takes both indices at once: to reach the third member of the second aggregation a caller
		/// passes aggregationIndex 1 and memberIndex 2, each below the counts returned by the two
		/// preceding functions.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getCIAggregationMemberAt( UIntPtr handle, UInt32 aggregationIndex, UInt32 memberIndex) ;

		/// <summary>
		/// Returns the path text as a raw pointer; as with getUniqueID_Item, the caller converts it
		/// and the marshaler frees nothing.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getCIObjectPath_Object( UIntPtr handle ) ;
	
		/// <summary>
		/// The database handle here is UInt32, the type CIDB_open returns, so it is 32 bits wide in
		/// both 32- and 64-bit processes.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void CIDB_release( UInt32 handle ) ;

		/// <summary>
		/// Unlike most CIDB_ calls, this one takes the handle as UIntPtr. The Boolean return has no
		/// MarshalAs, so it is read as a 4-byte Win32 BOOL, where any nonzero value becomes true.
		/// The name string goes out as a UTF-16 pointer that is valid only for the duration of the
		/// call.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern Boolean CIDB_saveToXML( UIntPtr handle, string name ) ;
	
		/// <summary>
		/// Takes no target name, unlike CIDB_saveToXML. The Boolean result is again a 4-byte BOOL.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern Boolean CIDB_saveToBinary( UInt32 handle ) ;
			
		/// <summary>
		/// Handle is UIntPtr and the name is UTF-16; the native side gets only a temporary pointer,
		/// so it cannot keep the string after returning.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern Boolean CIDB_addFile( UIntPtr handle, string name ) ;
			
		/// <summary>
		/// Maps a UInt32 database handle to a UInt32 root handle; object-level functions elsewhere
		/// in this class take UIntPtr, so a caller converts with new UIntPtr(value).
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 CIDB_getRootObject( UInt32 handle ) ;

		/// <summary>
		/// The explicit LPWStr attribute repeats what CharSet.Unicode already implies for this
		/// parameter. The returned UInt32 is the database handle that CIDB_close, CIDB_release,
		/// CIDB_getRootObject, CIDB_sendMessage and the file-name getters expect.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 CIDB_open([MarshalAs(UnmanagedType.LPWStr)] string name);

		/// <summary>
		/// Pairs with CIDB_open; after it returns, the UInt32 handle and any object handles reached
		/// through it should not be passed back in.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void CIDB_close( UInt32 handle ) ;

		/// <summary>
		/// msgType is a signed Int32, unlike the unsigned values used elsewhere, so negative
		/// message types can be passed through unchanged.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void CIDB_sendMessage( UInt32 dbHandle, Int32 msgType, [MarshalAs(UnmanagedType.LPWStr)] string message) ;
		
		/// <summary>
		/// Returns a raw pointer, so the caller turns it into a managed string itself.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr CIDB_getFileName( UInt32 handle ) ;

		/// <summary>
		/// Same raw-pointer contract as CIDB_getFileName, keyed by the same UInt32 database handle.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr CIDB_getInternFileName( UInt32 handle ) ;

		/// <summary>
		/// Takes a UIntPtr handle and a UTF-16 id and returns a UInt32, so the result must be
		/// widened to UIntPtr before it can be used with the object-level functions.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 CIDB_getObject( UIntPtr handle, string szId ) ;	

		// ---------------------------------------------------------------------------
		// ---- CLASS CTask -------------------------

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern double getWork_Task( UIntPtr handle ) ;

		/// <summary>
		/// Work is set and read as a double, while getCalculatedWork_Task, getAllocatedWork_Task
		/// and getCalculatedRemainingWork_Task return UInt32; mixing them needs an explicit
		/// conversion that truncates the fractional part.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setWork_Task( UIntPtr handle, double _value ) ;

		/// <summary>
		/// The U1 return attribute makes the marshaler read a single byte, so any nonzero byte
		/// gives true.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool getIsMileStone_Task( UIntPtr handle ) ;

		/// <summary>
		/// This bool parameter has no MarshalAs, so it goes out with default P/Invoke marshaling as
		/// a 4-byte Win32 BOOL (1 or 0), a different width from the one-byte getter result. The
		/// same applies to every bool setter in this class.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setIsMileStone_Task( UIntPtr handle, bool _value ) ;

		/// <summary>
		/// Progress is an unsigned 32-bit integer here, while getCalculatedProgress_Task returns a
		/// double; the two are read through separate entry points.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getProgress_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setProgress_Task( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// A string return makes the interop marshaler copy the native UTF-16 text into a managed
		/// string and then release the native buffer with CoTaskMemFree, so the buffer's lifetime
		/// passes to the runtime. Every getter below that returns string follows this rule.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getIdentifier_Task( UIntPtr handle ) ;

		/// <summary>
		/// The managed string is passed as a UTF-16 pointer that is valid only during the call; a
		/// null string arrives as a null pointer.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setIdentifier_Task( UIntPtr handle, string _value ) ;

		/// <summary>
		/// Times are carried as UInt32 values with no conversion on the managed side; their unit
		/// and epoch are set by the native library.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getStartTime_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setStartTime_Task( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// Has no matching setter in this class, so the end time can be read but not written
		/// through these entry points.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getEndTime_Task( UIntPtr handle ) ;

		/// <summary>
		/// An enum return is marshaled as its underlying integer, so a native value outside the
		/// declared members still arrives as that number; Enum.IsDefined tells such a value apart.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern AllocationType getAllocationType_Task( UIntPtr handle ) ;

		/// <summary>
		/// The enum argument goes out as its underlying integer, which must agree in width with
		/// what the native function reads.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setAllocationType_Task( UIntPtr handle, AllocationType _value ) ;

		/// <summary>
		/// Uses the same enum-as-integer marshaling as getAllocationType_Task.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern ScheduleType getScheduleType_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setScheduleType_Task( UIntPtr handle, ScheduleType _value ) ;

		/// <summary>
		/// Read and written with setTargetTime_Task; getCheckTargetTime_Task and
		/// setCheckTargetTime_Task store a separate flag beside this value.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getTargetTime_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTargetTime_Task( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// One-byte bool return, read the same way as the other U1 getters.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool getCheckTargetTime_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setCheckTargetTime_Task( UIntPtr handle, bool _value ) ;

		/// <summary>
		/// Read-only, like the other Calculated getters: none of them has a setter in this class.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getCalculatedStartTime_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getCalculatedEndTime_Task( UIntPtr handle ) ;

		/// <summary>
		/// Returned as a double, unlike the UInt32 from getProgress_Task.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern double getCalculatedProgress_Task( UIntPtr handle ) ;

		/// <summary>
		/// Cost values come back as doubles, so summing many tasks can pick up binary rounding
		/// error.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern double getCalculatedCost_Task( UIntPtr handle ) ;

		/// <summary>
		/// Returns UInt32 although getWork_Task returns a double.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getCalculatedWork_Task( UIntPtr handle ) ;

		/// <summary>
		/// Allocation start and end are read-only UInt32 values, in the same representation as the
		/// other time getters.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getAllocationStartTime_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getAllocationEndTime_Task( UIntPtr handle ) ;

		/// <summary>
		/// Priority travels as its underlying integer; getPriorityStringFromValue at the end of
		/// this class gives its text.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern Priority getPriority_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setPriority_Task( UIntPtr handle, Priority _value ) ;

		/// <summary>
		/// Returns a double and has no setter, like getCalculatedCost_Task.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern double getCalculatedExternCost_Task( UIntPtr handle ) ;

		/// <summary>
		/// TaskType travels as its underlying integer; getTaskTypeValueFromString turns text into
		/// the value this setter pair accepts.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern TaskType getType_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setType_Task( UIntPtr handle, TaskType _value ) ;

		/// <summary>
		/// One-byte bool return; the matching setter sends a 4-byte BOOL.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool getExtraTimeAllocation_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setExtraTimeAllocation_Task( UIntPtr handle, bool _value ) ;

		/// <summary>
		/// Read-only UInt32, in the same representation as getCalculatedWork_Task.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getCalculatedRemainingWork_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getAllocatedExtraWork_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getAllocatedWork_Task( UIntPtr handle ) ;

		/// <summary>
		/// First of ten string slots, 00 to 09, each with its own get/set pair; choosing a slot by
		/// number means choosing the matching entry point, because no indexed form is declared.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getUserValue00_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setUserValue00_Task( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getUserValue01_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setUserValue01_Task( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getUserValue02_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setUserValue02_Task( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getUserValue03_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setUserValue03_Task( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getUserValue04_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setUserValue04_Task( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getUserValue05_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setUserValue05_Task( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getUserValue06_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setUserValue06_Task( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getUserValue07_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setUserValue07_Task( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getUserValue08_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setUserValue08_Task( UIntPtr handle, string _value ) ;

		/// <summary>
		/// Last of the ten user-value slots; a slot past 09 has no entry point.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getUserValue09_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setUserValue09_Task( UIntPtr handle, string _value ) ;

		/// <summary>
		/// Read as a single byte and written as a 4-byte BOOL by setAutoDependencies_Task.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool getAutoDependencies_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setAutoDependencies_Task( UIntPtr handle, bool _value ) ;

		/// <summary>
		/// Same marshaling as the other bool getters.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool getFrozen_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setFrozen_Task( UIntPtr handle, bool _value ) ;

		/// <summary>
		/// The additional cost is written as a double through setAdditionalCost_Task and read back
		/// through this getter.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern double getAdditionalCost_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setAdditionalCost_Task( UIntPtr handle, double _value ) ;

		/// <summary>
		/// Child tasks are reached either by index, with this count and getTaskAt_Task, or through
		/// the collection handle from getTaskCollection_Task.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getTaskCount_Task( UIntPtr handle ) ;

		/// <summary>
		/// The index is unsigned; with a count of 3, valid calls use 0, 1 and 2.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getTaskAt_Task( UIntPtr handle, UInt32 index ) ;

		/// <summary>
		/// Returns a handle of the same UIntPtr kind the Collection functions take, such as
		/// getCount_Collection and getAt_Collection.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getTaskCollection_Task( UIntPtr handle ) ;

		/// <summary>
		/// Returns the new child's handle; the native side creates the object, and the managed side
		/// gets only the handle.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createTask_Task( UIntPtr handle ) ;

		/// <summary>
		/// Takes the child's handle, not an index, and reports the outcome as a one-byte bool.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeTask_Task( UIntPtr handle, UIntPtr hTask ) ;

		/// <summary>
		/// Looks up a child by a UTF-16 name and returns its handle; the shown code defines no
		/// not-found value, so callers should compare with UIntPtr.Zero only if the native side
		/// returns that.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr findTask_Task(UIntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string name);

		/// <summary>
		/// A task holds one assignment rather than a list: this get, removeAssignment_Task and
		/// createAssignment_Task act on a single slot.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getAssignment_Task( UIntPtr handle ) ;

		/// <summary>
		/// Returns void, so unlike removeTask_Task it does not report whether anything was removed.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void removeAssignment_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createAssignment_Task( UIntPtr handle ) ;

		/// <summary>
		/// Dependencies use the same count/at/collection/create/remove pattern as child tasks, but
		/// have no find function.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getDependencyCount_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getDependencyAt_Task( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getDependencyCollection_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createDependency_Task( UIntPtr handle ) ;

		/// <summary>
		/// Removal is by dependency handle; the bool result is read as one byte.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeDependency_Task( UIntPtr handle, UIntPtr hDependency ) ;

		/// <summary>
		/// Sprint assignments follow the same count/at/collection/create/remove layout.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getSprintAssignCount_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getSprintAssignAt_Task( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getSprintAssignCollection_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createSprintAssign_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeSprintAssign_Task( UIntPtr handle, UIntPtr hSprintAssign ) ;

		/// <summary>
		/// Issues add a name lookup, findIssue_Task, to that same layout.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getIssueCount_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getIssueAt_Task( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getIssueCollection_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createIssue_Task( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeIssue_Task( UIntPtr handle, UIntPtr hIssue ) ;

		/// <summary>
		/// Takes the name as an explicit LPWStr, matching the other find functions.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr findIssue_Task(UIntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string name);


		// ---------------------------------------------------------------------------
		// ---- CLASS CResource -------------------------


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getInitials_Resource( UIntPtr handle ) ;

		/// <summary>
		/// The string goes out as a temporary UTF-16 pointer, as in every string setter here.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setInitials_Resource( UIntPtr handle, string _value ) ;

		/// <summary>
		/// The color is an opaque UInt32; its channel layout is set by the native library and is
		/// not decoded on this side.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getTaskColor_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTaskColor_Resource( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// Resource rates are doubles, read and written in pairs.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern double getCostPerHour_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setCostPerHour_Resource( UIntPtr handle, double _value ) ;

		/// <summary>
		/// The entry date uses a UInt32, like the task time values.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getEntryDate_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setEntryDate_Resource( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// Marshaled as a managed string, so the native buffer is freed by the runtime after
		/// copying.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getMailAddress_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setMailAddress_Resource( UIntPtr handle, string _value ) ;

		/// <summary>
		/// Cost per task is kept separately from cost per hour, each with its own pair.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern double getCostPerTask_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setCostPerTask_Resource( UIntPtr handle, double _value ) ;

		/// <summary>
		/// Extern rates mirror the plain rates with their own two pairs.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern double getExternCostPerHour_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setExternCostPerHour_Resource( UIntPtr handle, double _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern double getExternCostPerTask_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setExternCostPerTask_Resource( UIntPtr handle, double _value ) ;

		/// <summary>
		/// Unsigned, so negative percentages cannot be set; an upper limit, if any, is applied
		/// natively.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getOverTimePercent_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setOverTimePercent_Resource( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// A second unsigned percentage kept apart from getOverTimePercent_Resource.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getOverTimePercentCost_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setOverTimePercentCost_Resource( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// Uses a double rate, like the other cost values.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern double getCostPerExtraHour_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setCostPerExtraHour_Resource( UIntPtr handle, double _value ) ;

		/// <summary>
		/// A resource exposes its tasks through the same count/at/collection/create/remove/find set
		/// as a task exposes its children.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getTaskCount_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getTaskAt_Resource( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getTaskCollection_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createTask_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeTask_Resource( UIntPtr handle, UIntPtr hTask ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr findTask_Resource(UIntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string name);

		/// <summary>
		/// Calendar references use count/at/collection/create/remove without a find.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getCalendarReferenceCount_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getCalendarReferenceAt_Resource( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getCalendarReferenceCollection_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createCalendarReference_Resource( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeCalendarReference_Resource( UIntPtr handle, UIntPtr hCalendarReference ) ;
		
		/// <summary>
		/// The suffix is _FreeDaySet, so the handle passed here is a free-day set, as obtained from
		/// the ResourceRoot functions, not a resource handle.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getFreeDayEntryCount_FreeDaySet( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getFreeDayEntryAt_FreeDaySet( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getFreeDayEntryCollection_FreeDaySet( UIntPtr handle ) ;

		/// <summary>
		/// Creates an entry in the given free-day set and returns its handle.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createFreeDayEntry_FreeDaySet( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeFreeDayEntry_FreeDaySet( UIntPtr handle, UIntPtr hFreeDayEntry ) ;

		/// <summary>
		/// Finds an entry by UTF-16 name within one free-day set.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr findFreeDayEntry_FreeDaySet(UIntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string name);



		// ---------------------------------------------------------------------------
		// ---- CLASS CResourceRoot -------------------------


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getCalendarCount_ResourceRoot( UIntPtr handle ) ;

		/// <summary>
		/// The calendar index is unsigned and is bounded by getCalendarCount_ResourceRoot.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getCalendarAt_ResourceRoot( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getCalendarCollection_ResourceRoot( UIntPtr handle ) ;

		/// <summary>
		/// Creates the calendar under the resource root and returns its handle.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createCalendar_ResourceRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeCalendar_ResourceRoot( UIntPtr handle, UIntPtr hCalendar ) ;

		/// <summary>
		/// Calendars can also be found by name, unlike calendar references.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr findCalendar_ResourceRoot(UIntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string name);

		/// <summary>
		/// Resources under the root use the full count/at/collection/create/remove/find set.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getResourceCount_ResourceRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getResourceAt_ResourceRoot( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getResourceCollection_ResourceRoot( UIntPtr handle ) ;

		/// <summary>
		/// The returned handle is then used with the _Resource and _NamedItem functions.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createResource_ResourceRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeResource_ResourceRoot( UIntPtr handle, UIntPtr hResource ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr findResource_ResourceRoot(UIntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string name);

		/// <summary>
		/// Free-day sets live under the resource root; each one's entries are then reached through
		/// the _FreeDaySet functions.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getFreeDaySetCount_ResourceRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getFreeDaySetAt_ResourceRoot( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getFreeDaySetCollection_ResourceRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createFreeDaySet_ResourceRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeFreeDaySet_ResourceRoot( UIntPtr handle, UIntPtr hFreeDaySet ) ;

		/// <summary>
		/// Finds a free-day set by name.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr findFreeDaySet_ResourceRoot(UIntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string name);


		// ---------------------------------------------------------------------------
		// ---- CLASS INamedItem -------------------------

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getName_NamedItem( UIntPtr handle ) ;

		/// <summary>
		/// The _NamedItem functions take any handle whose native object carries a name and
		/// documentation, whatever its concrete class.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setName_NamedItem( UIntPtr handle, string _value ) ;

		/// <summary>
		/// Returned through the string marshaler, so it is copied and the native buffer is freed.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getDocumentation_NamedItem( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setDocumentation_NamedItem( UIntPtr handle, string _value ) ;


		// ---------------------------------------------------------------------------
		// ---- CLASS IItem -------------------------

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern CheckState getChildCheckState_Item( UIntPtr handle ) ;

		/// <summary>
		/// Returns CheckState for the item itself; getChildCheckState_Item returns the same enum
		/// for its children.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern CheckState getCheckState_Item( UIntPtr handle ) ;

		/// <summary>
		/// One-byte bool getter, paired with a 4-byte BOOL setter.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool getConflictDetected_Item( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setConflictDetected_Item( UIntPtr handle, bool _value ) ;


		// ---------------------------------------------------------------------------
		// ---- CLASS CCollection -------------------------

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void add_Collection( UIntPtr handle, UIntPtr pItem ) ;

		/// <summary>
		/// Count for a generic collection handle, such as one returned by any get...Collection
		/// function.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getCount_Collection( UIntPtr handle ) ;

		/// <summary>
		/// Returns the handle of the element at an unsigned index below getCount_Collection.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getAt_Collection( UIntPtr handle, UInt32 index ) ;
		
		/// <summary>
		/// Takes a second collection handle rather than a single item, unlike add_Collection.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void addCollection_Collection( UIntPtr handle, UIntPtr pCollection ) ;

		/// <summary>
		/// Takes no key or comparer; the native side decides the order.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void sortNames_Collection( UIntPtr handle ) ;

		/// <summary>
		/// Removes by position rather than by handle, unlike the typed remove functions, and
		/// returns void, so no outcome is reported.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void removeAt_Collection( UIntPtr handle, UInt32 uIndex ) ;

		/// <summary>
		/// Searches one collection by UTF-16 name and returns the matching element's handle.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr find_Collection( UIntPtr handle, [MarshalAs( UnmanagedType.LPWStr )] string name );



		// ---------------------------------------------------------------------------
		// ---- CLASS CProjectRoot -------------------------


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getStartDay_Root( UIntPtr handle ) ;

		/// <summary>
		/// This _Root pair is declared separately from setStartDay_ProjectRoot, so the two values
		/// are read and written through different entry points.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setStartDay_Root( UIntPtr handle, UInt32 _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getServerFile_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setServerFile_Root( UIntPtr handle, string _value ) ;

		/// <summary>
		/// One-byte bool getter; setServerProject_Root writes a 4-byte BOOL.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool getServerProject_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setServerProject_Root( UIntPtr handle, bool _value ) ;

		/// <summary>
		/// Unsigned 32-bit, so a size above 4294967295 cannot be represented through this pair.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getServerFileSize_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setServerFileSize_Root( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// High and low are separate UInt32 values; if a caller joins them into one 64-bit number,
		/// the usual form is ((UInt64)high &lt;&lt; 32) | low, so high 1 and low 5 give 4294967301.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getServerTimeHigh_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setServerTimeHigh_Root( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// The low half is set on its own, so updating both halves takes two calls with no atomic
		/// pairing.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getServerTimeLow_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setServerTimeLow_Root( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// Carried as a plain string; no Guid parsing or formatting is done on this side.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getClientGuid_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setClientGuid_Root( UIntPtr handle, string _value ) ;

		/// <summary>
		/// Free text returned by copy, like the other string getters.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getCostUnit_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setCostUnit_Root( UIntPtr handle, string _value ) ;

		/// <summary>
		/// The root holds one project root: this get, removeProjectRoot_Root and
		/// createProjectRoot_Root manage a single slot.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getProjectRoot_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void removeProjectRoot_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createProjectRoot_Root( UIntPtr handle ) ;

		/// <summary>
		/// The resource root is a single slot with its own create and remove.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getResourceRoot_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void removeResourceRoot_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createResourceRoot_Root( UIntPtr handle ) ;

		/// <summary>
		/// Configurations use the full count/at/collection/create/remove/find set under the root.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getConfigurationCount_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getConfigurationAt_Root( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getConfigurationCollection_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createConfiguration_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeConfiguration_Root( UIntPtr handle, UIntPtr hConfiguration ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr findConfiguration_Root(UIntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string name);

		/// <summary>
		/// Stored objects follow the same pattern; each one's contents are then reached with
		/// getContainedObject_StoredObject.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getStoredObjectCount_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getStoredObjectAt_Root( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getStoredObjectCollection_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createStoredObject_Root( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeStoredObject_Root( UIntPtr handle, UIntPtr hStoredObject ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr findStoredObject_Root(UIntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string name);


		// ---------------------------------------------------------------------------
		// ---- CLASS CResourceAssignment -------------------------

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getPercentage_ResourceAssignment( UIntPtr handle ) ;

		/// <summary>
		/// An unsigned percentage; values above 100 are not rejected on this side.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setPercentage_ResourceAssignment( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// One-byte bool getter, paired with a 4-byte BOOL setter.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool getOvertimeAllocation_ResourceAssignment( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setOvertimeAllocation_ResourceAssignment( UIntPtr handle, bool _value ) ;

		/// <summary>
		/// Links an assignment to a resource by handle; setResource_ResourceAssignment replaces the
		/// link with another resource handle.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getResource_ResourceAssignment( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setResource_ResourceAssignment( UIntPtr handle, UIntPtr ResourceHandle ) ;


		// ---------------------------------------------------------------------------
		// ---- CLASS CFileInclude -------------------------


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getFileName_FileInclude( UIntPtr handle ) ;

		/// <summary>
		/// The file name is a string property set and read like any other.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setFileName_FileInclude( UIntPtr handle, string _value ) ;

		/// <summary>
		/// Objects in a file include are counted and indexed like the other lists.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getObjectCount_FileInclude( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getObjectAt_FileInclude( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getObjectCollection_FileInclude( UIntPtr handle ) ;

		/// <summary>
		/// Adds an existing object by handle instead of creating one, unlike the create functions
		/// elsewhere.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void addObject_FileInclude( UIntPtr handle, UIntPtr hObject ) ;

		/// <summary>
		/// Removes by handle and returns a one-byte bool result.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeObject_FileInclude( UIntPtr handle, UIntPtr hObject ) ;


		// ---------------------------------------------------------------------------
		// ---- CLASS CConfiguration -------------------------


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getIncludeCount_Configuration( UIntPtr handle ) ;

		/// <summary>
		/// Includes of a configuration are reached by unsigned index below
		/// getIncludeCount_Configuration.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getIncludeAt_Configuration( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getIncludeCollection_Configuration( UIntPtr handle ) ;

		/// <summary>
		/// Creates an include and returns its handle, which the _FileInclude functions then take.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createInclude_Configuration( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeInclude_Configuration( UIntPtr handle, UIntPtr hInclude ) ;

		/// <summary>
		/// Finds an include by UTF-16 name.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr findInclude_Configuration(UIntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string name);


		// ---------------------------------------------------------------------------
		// ---- CLASS CProjectRootschedule -------------------------


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getStartDay_ProjectRoot( UIntPtr handle ) ;

		/// <summary>
		/// Separate from the _Root start-day pair.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setStartDay_ProjectRoot( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// First of ten custom-name slots, 00 to 09, each with its own get/set pair and no indexed
		/// form.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getTaskCustomName00_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTaskCustomName00_ProjectRoot( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getTaskCustomName01_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTaskCustomName01_ProjectRoot( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getTaskCustomName02_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTaskCustomName02_ProjectRoot( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getTaskCustomName03_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTaskCustomName03_ProjectRoot( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getTaskCustomName04_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTaskCustomName04_ProjectRoot( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getTaskCustomName05_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTaskCustomName05_ProjectRoot( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getTaskCustomName06_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTaskCustomName06_ProjectRoot( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getTaskCustomName07_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTaskCustomName07_ProjectRoot( UIntPtr handle, string _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getTaskCustomName08_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTaskCustomName08_ProjectRoot( UIntPtr handle, string _value ) ;

		/// <summary>
		/// Last custom-name slot; no entry point exists beyond 09.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern string getTaskCustomName09_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTaskCustomName09_ProjectRoot( UIntPtr handle, string _value ) ;

		/// <summary>
		/// Top-level tasks of a project root use the same count/at/collection/create/remove/find
		/// set as child tasks.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getTaskCount_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getTaskAt_ProjectRoot( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getTaskCollection_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createTask_ProjectRoot( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeTask_ProjectRoot( UIntPtr handle, UIntPtr hTask ) ;

		/// <summary>
		/// Name lookup among the project root's tasks.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr findTask_ProjectRoot(UIntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string name);


		// ---------------------------------------------------------------------------
		// ---- CLASS CStoredObject -------------------------

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getContainedObject_StoredObject( UIntPtr handle ) ;

		/// <summary>
		/// A stored object holds one contained object in a single slot, with get, remove and
		/// create.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void removeContainedObject_StoredObject( UIntPtr handle ) ;

		/// <summary>
		/// Returns the handle of the newly created contained object.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createContainedObject_StoredObject( UIntPtr handle ) ;


		// ---------------------------------------------------------------------------
		// ---- CLASS CCalendarEntry -------------------------


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getDate_CalendarEntry( UIntPtr handle ) ;

		/// <summary>
		/// The date is an unsigned 32-bit value in the native representation.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setDate_CalendarEntry( UIntPtr handle, UInt32 _value ) ;


		// ---------------------------------------------------------------------------
		// ---- CLASS CDailyAvailability -------------------------


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getWorkingTime_DailyAvailability( UIntPtr handle ) ;

		/// <summary>
		/// Working time per day is a UInt32 whose unit is set natively.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setWorkingTime_DailyAvailability( UIntPtr handle, UInt32 _value ) ;


		// ---------------------------------------------------------------------------
		// ---- CLASS CCalendarReference -------------------------


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getStartDay_CalendarReference( UIntPtr handle ) ;

		/// <summary>
		/// A calendar reference spans a start day and an end day, each with its own pair.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setStartDay_CalendarReference( UIntPtr handle, UInt32 _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getEndDay_CalendarReference( UIntPtr handle ) ;

		/// <summary>
		/// Setting the end day is a separate call from setting the start, so no single call checks
		/// the order of the two.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setEndDay_CalendarReference( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// Returns the handle of the referenced calendar.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getCalendar_CalendarReference( UIntPtr handle ) ;

		/// <summary>
		/// Takes a calendar handle, for example one from createCalendar_ResourceRoot or
		/// findCalendar_ResourceRoot.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setCalendar_CalendarReference( UIntPtr handle, UIntPtr CalendarHandle ) ;


		// ---------------------------------------------------------------------------
		// ---- CLASS CDependency -------------------------

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool getStrong_Dependency( UIntPtr handle ) ;

		/// <summary>
		/// Writes a 4-byte BOOL; getStrong_Dependency reads one byte.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setStrong_Dependency( UIntPtr handle, bool _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool getLinking_Dependency( UIntPtr handle ) ;

		/// <summary>
		/// Same bool marshaling as setStrong_Dependency.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setLinking_Dependency( UIntPtr handle, bool _value ) ;

		/// <summary>
		/// A dependency points at its predecessor task by handle.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getPredecessor_Dependency( UIntPtr handle ) ;

		/// <summary>
		/// Takes a task handle, for example one returned by createTask_Task or findTask_Task.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setPredecessor_Dependency( UIntPtr handle, UIntPtr PredecessorHandle ) ;
		
		
		// ---------------------------------------------------------------------------
		// ---- CLASS CCalendar -------------------------


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool getAllowFreedayExtratimes_Calendar( UIntPtr handle ) ;

		/// <summary>
		/// Written as a 4-byte BOOL and read back as one byte.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setAllowFreedayExtratimes_Calendar( UIntPtr handle, bool _value ) ;

		/// <summary>
		/// Availability entries of a calendar are reached by count and unsigned index.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getAvailabilityCount_Calendar( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getAvailabilityAt_Calendar( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getAvailabilityCollection_Calendar( UIntPtr handle ) ;

		/// <summary>
		/// Returns the handle of the new availability entry, which is then used with the
		/// _DailyAvailability functions.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createAvailability_Calendar( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeAvailability_Calendar( UIntPtr handle, UIntPtr hAvailability ) ;

		/// <summary>
		/// Extra-times entries use a separate list with the same five-call pattern.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getExtraTimesCount_Calendar( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getExtraTimesAt_Calendar( UIntPtr handle, UInt32 index ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getExtraTimesCollection_Calendar( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createExtraTimes_Calendar( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeExtraTimes_Calendar( UIntPtr handle, UIntPtr hExtraTimes ) ;

		/// <summary>
		/// A calendar refers to one free-day set by handle.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getFreeDays_Calendar( UIntPtr handle ) ;

		/// <summary>
		/// Takes a free-day set handle, such as one from createFreeDaySet_ResourceRoot.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setFreeDays_Calendar( UIntPtr handle, UIntPtr FreeDaysHandle ) ;

		/// <summary>
		/// Takes no second handle because the slot is single; the one-byte bool reports the
		/// outcome.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool removeFreeDays_Calendar( UIntPtr handle ) ;


		// ---------------------------------------------------------------------------
		// ---- CLASS CSprintAssignment -------------------------

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getReservation_SprintAssignment( UIntPtr handle ) ;

		/// <summary>
		/// The reservation is a single slot with get, remove and create.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void removeReservation_SprintAssignment( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr createReservation_SprintAssignment( UIntPtr handle ) ;

		/// <summary>
		/// A sprint assignment links to one resource by handle, as a resource assignment does.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getResource_SprintAssignment( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setResource_SprintAssignment( UIntPtr handle, UIntPtr ResourceHandle ) ;


		// ---------------------------------------------------------------------------
		// ---- CLASS CIssue -------------------------


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getSendTime_Issue( UIntPtr handle ) ;

		/// <summary>
		/// Send time and target date are separate UInt32 pairs.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setSendTime_Issue( UIntPtr handle, UInt32 _value ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getTargetDate_Issue( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTargetDate_Issue( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// IssueState travels as its underlying integer; the IssueState helpers at the end convert
		/// it to text.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IssueState getState_Issue( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setState_Issue( UIntPtr handle, IssueState _value ) ;

		/// <summary>
		/// DateType travels as its underlying integer; it is converted with the DateType helpers.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern DateType getDateType_Issue( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setDateType_Issue( UIntPtr handle, DateType _value ) ;

		/// <summary>
		/// The offset is unsigned, so it cannot hold a negative shift.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getTimeOffset_Issue( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setTimeOffset_Issue( UIntPtr handle, UInt32 _value ) ;

		/// <summary>
		/// Sender and recipient are each held by handle.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getSender_Issue( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setSender_Issue( UIntPtr handle, UIntPtr SenderHandle ) ;

		/// <summary>
		/// Returns the recipient's handle; setRecipient_Issue replaces it.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getRecipient_Issue( UIntPtr handle ) ;

		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern void setRecipient_Issue( UIntPtr handle, UIntPtr RecipientHandle ) ;


		// ---------------------------------------------------------------------------
		// ---- CLASS CObject -------------------------


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern ClassType getClassType_Object( UIntPtr handle ) ;

		/// <summary>
		/// One-byte bool result; true when the native side reports the object as writable.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool getIsWritable_Object( UIntPtr handle ) ;

		/// <summary>
		/// Returns the parent's handle, which lets a caller walk upward from any object handle.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UIntPtr getParent_Object( UIntPtr handle ) ;


		// ---------------------------------------------------------------------------
		// ---- Functions -------------------------


		// ---------------------------------------------------------------------------
		// ---- AllocationType


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getAllocationTypeValueCount();

		/// <summary>
		/// Together with getAllocationTypeValueCount this lists every value: for a count of 3,
		/// indices 0, 1 and 2 give the values, and getAllocationTypeStringAt with the same index
		/// gives the text.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern AllocationType getAllocationTypeValueAt( UInt32 index );

		/// <summary>
		/// Returns a raw pointer, not a managed string, so the caller reads the text itself and the
		/// marshaler frees nothing.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getAllocationTypeStringAt( UInt32 index );

		/// <summary>
		/// Goes from text to value; the string argument is marshaled as UTF-16 because of
		/// CharSet.Unicode.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern AllocationType getAllocationTypeValueFromString( string value );

		/// <summary>
		/// Goes from value to text as a raw pointer, the reverse of
		/// getAllocationTypeValueFromString.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getAllocationTypeStringFromValue( AllocationType value );
			
		
		// ---------------------------------------------------------------------------
		// ---- ScheduleType


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getScheduleTypeValueCount();

		/// <summary>
		/// Same five-function layout as the AllocationType group, applied to ScheduleType.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern ScheduleType getScheduleTypeValueAt( UInt32 index );

		/// <summary>
		/// Indexed text as a raw pointer, matched by index with getScheduleTypeValueAt.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getScheduleTypeStringAt( UInt32 index );

		/// <summary>
		/// Text to value for ScheduleType, with a UTF-16 argument.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern ScheduleType getScheduleTypeValueFromString( string value );

		/// <summary>
		/// Value to text for ScheduleType, returned as a raw pointer.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getScheduleTypeStringFromValue( ScheduleType value );

		
		// ---------------------------------------------------------------------------
		// ---- ClassType


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getClassTypeValueCount();

		/// <summary>
		/// Lists ClassType values by index, bounded by getClassTypeValueCount.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern ClassType getClassTypeValueAt( UInt32 index );

		/// <summary>
		/// Indexed ClassType text as a raw pointer.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getClassTypeStringAt( UInt32 index );

		/// <summary>
		/// Converts text into the ClassType that getClassType_Object returns.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern ClassType getClassTypeValueFromString( string value );

		/// <summary>
		/// Turns a ClassType, such as the result of getClassType_Object, into text.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getClassTypeStringFromValue( ClassType value );

		
		// ---------------------------------------------------------------------------
		// ---- CheckState


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getCheckStateValueCount();

		/// <summary>
		/// Lists CheckState values by index.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern CheckState getCheckStateValueAt( UInt32 index );

		/// <summary>
		/// Indexed CheckState text as a raw pointer.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getCheckStateStringAt( UInt32 index );

		/// <summary>
		/// Converts text into the CheckState used by the _Item getters.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern CheckState getCheckStateValueFromString( string value );

		/// <summary>
		/// Turns a CheckState from getCheckState_Item or getChildCheckState_Item into text.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getCheckStateStringFromValue( CheckState value );

		
		// ---------------------------------------------------------------------------
		// ---- Priority


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getPriorityValueCount();

		/// <summary>
		/// Lists Priority values by index.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern Priority getPriorityValueAt( UInt32 index );

		/// <summary>
		/// Indexed Priority text as a raw pointer.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getPriorityStringAt( UInt32 index );

		/// <summary>
		/// Converts text into a Priority that setPriority_Task accepts.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern Priority getPriorityValueFromString( string value );

		/// <summary>
		/// Turns the result of getPriority_Task into text.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getPriorityStringFromValue( Priority value );

		
		// ---------------------------------------------------------------------------
		// ---- TaskType


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getTaskTypeValueCount();

		/// <summary>
		/// Lists TaskType values by index.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern TaskType getTaskTypeValueAt( UInt32 index );

		/// <summary>
		/// Indexed TaskType text as a raw pointer.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getTaskTypeStringAt( UInt32 index );

		/// <summary>
		/// Converts text into a TaskType for setType_Task.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern TaskType getTaskTypeValueFromString( string value );

		/// <summary>
		/// Value to text for TaskType, returned as a raw pointer.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getTaskTypeStringFromValue( TaskType value );
		
		// ---------------------------------------------------------------------------
		// ---- IssueType


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getIssueTypeValueCount();

		/// <summary>
		/// Lists IssueType values by index, in the same layout as the other enum groups.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IssueType getIssueTypeValueAt( UInt32 index );

		/// <summary>
		/// Indexed IssueType text as a raw pointer.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getIssueTypeStringAt( UInt32 index );

		/// <summary>
		/// Text to IssueType, with a UTF-16 argument.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IssueType getIssueTypeValueFromString( string value );

		/// <summary>
		/// IssueType value to text, returned as a raw pointer.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getIssueTypeStringFromValue( IssueType value );

		
		// ---------------------------------------------------------------------------
		// ---- IssueState


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getIssueStateValueCount();

		/// <summary>
		/// Lists IssueState values by index.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IssueState getIssueStateValueAt( UInt32 index );

		/// <summary>
		/// Indexed IssueState text as a raw pointer.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getIssueStateStringAt( UInt32 index );

		/// <summary>
		/// Converts text into an IssueState for setState_Issue.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IssueState getIssueStateValueFromString( string value );

		/// <summary>
		/// Turns the result of getState_Issue into text.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getIssueStateStringFromValue( IssueState value );

		
		// ---------------------------------------------------------------------------
		// ---- DateType


		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern UInt32 getDateTypeValueCount();

		/// <summary>
		/// Lists DateType values by index.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern DateType getDateTypeValueAt( UInt32 index );

		/// <summary>
		/// Indexed DateType text as a raw pointer.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getDateTypeStringAt( UInt32 index );

		/// <summary>
		/// Converts text into a DateType for setDateType_Issue.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern DateType getDateTypeValueFromString( string value );

		/// <summary>
		/// Turns the result of getDateType_Issue into text as a raw pointer the caller reads
		/// itself.
		/// </summary>
		[DllImport("csdbc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall) ]
		public static extern IntPtr getDateTypeStringFromValue( DateType value );
	}
}
