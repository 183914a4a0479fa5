/*
 * Wraps a native object held as an unsigned handle and forwards each member to a matching CSAPPDLL
 * export. A value-returning member gets a result stream from the native function, passes it to
 * throwAndReleaseError, reads the typed value, then calls releaseStream. Input methods and
 * property setters create a stream, write the value into it and pass it with the handle. Arrays
 * are written as an int count followed by the elements. The finalizer passes the handle to
 * Release_MarshalTest once the wrapper is collected.
 */
using System;

namespace Welvezo
{
    /// <summary>
    /// Each member pairs the handle with one CSAPPDLL export whose name starts with MarshalTest_.
    /// </summary>
    public class MarshalTest
    {
        /// <summary>
        /// Passed as the first argument to every CSAPPDLL call. It is zero only when a zero handle
        /// was given to a constructor.
        /// </summary>
        private nuint _Handle = System.UIntPtr.Zero;

        /// <summary>
        /// Accepts any handle, zero included, unlike CreateFromHandle.
        /// </summary>
        public MarshalTest(System.UIntPtr Handle)
        {
            this._Handle=Handle;
        }

        /// <summary>
        /// Goes through Int64 and UInt64 so a signed pointer value becomes the unsigned handle type
        /// used everywhere else.
        /// </summary>
        internal MarshalTest(System.IntPtr Handle)
        {
            _Handle = (UIntPtr)(ulong)Handle.ToInt64();
        }

        /// <summary>
        /// Runs when the wrapper is collected, so the native object is released no earlier than the
        /// wrapper becomes unreachable. It runs for a zero handle too, if one was passed to a
        /// constructor.
        /// </summary>
        ~MarshalTest()
        {
            CSAPPDLL.Release_MarshalTest(_Handle);
        }

        /// <summary>
        /// Maps a zero handle to null, so callers get no wrapper for a missing native object. Any
        /// other value gets a new wrapper, and with it a finalizer that releases the handle.
        /// </summary>
        internal static MarshalTest CreateFromHandle(UIntPtr handle)
        {
            if (handle != System.UIntPtr.Zero)
            {
                return new MarshalTest(handle);
            }
            return null;
        }


        /// <summary>
        /// The result stream is checked by throwAndReleaseError before anything is read, then read
        /// with readStringValue and released. Every value-returning member below follows these same
        /// four steps with its own reader.
        /// </summary>
        public string StringRetFunction()
        {
 nuint ret;
 		ret=CSAPPDLL.MarshalTest_StringRetFunction(_Handle);
		CSAPPDLL.throwAndReleaseError(ret);
		string returnValue=CSAPPDLL.readStringValue(ret);
		CSAPPDLL.releaseStream (ret);
		return returnValue;
        }

    	/// <summary>
    	/// readStringArray decodes the whole array from the stream, so its length is decided by the
    	/// native side.
    	/// </summary>
    	public string[] StringArrayRetFunction()
		{
			nuint ret;
			ret=CSAPPDLL.MarshalTest_StringArrayRetFunction(_Handle);
			CSAPPDLL.throwAndReleaseError(ret);
			string[] returnValue=CSAPPDLL.readStringArray (ret);
			CSAPPDLL.releaseStream (ret);
			return returnValue;
		}

    	/// <summary>
    	/// The stream is released only after readInt has taken the value from it.
    	/// </summary>
    	public int IntRetFunction()
		{
			nuint ret;
			ret=CSAPPDLL.MarshalTest_IntRetFunction(_Handle);
			CSAPPDLL.throwAndReleaseError(ret);
			int returnValue=CSAPPDLL.readInt(ret);
			CSAPPDLL.releaseStream (ret);
			return returnValue;
		}

    	/// <summary>
    	/// The array length comes from the stream, not from the caller.
    	/// </summary>
    	public int[] IntArrayRetFunction()
		{
			nuint ret;
			ret=CSAPPDLL.MarshalTest_IntArrayRetFunction(_Handle);
			CSAPPDLL.throwAndReleaseError(ret);
			int[] returnValue=CSAPPDLL.readIntArray (ret);
			CSAPPDLL.releaseStream (ret);
			return returnValue;
		}

    	/// <summary>
    	/// 64-bit counterpart of IntRetFunction, read with readLong.
    	/// </summary>
    	public long Int64RetFunction()
		{
			nuint ret;
			ret=CSAPPDLL.MarshalTest_Int64RetFunction(_Handle);
			CSAPPDLL.throwAndReleaseError(ret);
			long returnValue=CSAPPDLL.readLong(ret);
			CSAPPDLL.releaseStream (ret);
			return returnValue;
		}

    	/// <summary>
    	/// 64-bit array counterpart, read with readLongArray.
    	/// </summary>
    	public long[] Int64ArrayRetFunction()
		{
			nuint ret;
			ret=CSAPPDLL.MarshalTest_Int64ArrayRetFunction(_Handle);
			CSAPPDLL.throwAndReleaseError(ret);
			long[] returnValue=CSAPPDLL.readLongArray (ret);
			CSAPPDLL.releaseStream (ret);
			return returnValue;
		}

    	/// <summary>
    	/// Same sequence as the other getters, with readBool decoding the value.
    	/// </summary>
    	public bool BoolRetFunction()
		{
			nuint ret;
			ret=CSAPPDLL.MarshalTest_BoolRetFunction(_Handle);
			CSAPPDLL.throwAndReleaseError(ret);
			bool returnValue=CSAPPDLL.readBool(ret);
			CSAPPDLL.releaseStream (ret);
			return returnValue;
		}

    	/// <summary>
    	/// Same sequence as the other getters, with readDouble decoding the value.
    	/// </summary>
    	public double DoubleRetFunction()
		{
			nuint ret;
			ret=CSAPPDLL.MarshalTest_DoubleRetFunction(_Handle);
			CSAPPDLL.throwAndReleaseError(ret);
			double returnValue=CSAPPDLL.readDouble(ret);
			CSAPPDLL.releaseStream (ret);
			return returnValue;
		}

        /// <summary>
        /// The enum arrives as an int, and the cast accepts any int, so a value with no named
        /// GraphType member is returned as is instead of failing.
        /// </summary>
        public GraphType EnumRetFunction()
        {
            nuint ret;
            ret = CSAPPDLL.MarshalTest_EnumRetFunction(_Handle);
            CSAPPDLL.throwAndReleaseError(ret);
            GraphType returnValue;
            returnValue = (GraphType)CSAPPDLL.readInt(ret);
            CSAPPDLL.releaseStream(ret);
            return returnValue;
        }

        /// <summary>
        /// Same array pattern as IntArrayRetFunction, with readDoubleArray.
        /// </summary>
        public double[] DoubleArrayRetFunction()
		{
			nuint ret;
			ret=CSAPPDLL.MarshalTest_DoubleArrayRetFunction(_Handle);
			CSAPPDLL.throwAndReleaseError(ret);
			double[] returnValue=CSAPPDLL.readDoubleArray (ret);
			CSAPPDLL.releaseStream (ret);
			return returnValue;
		}

    	/// <summary>
    	/// Same array pattern as IntArrayRetFunction, with readBoolArray.
    	/// </summary>
    	public bool[] BoolArrayRetFunction()
		{
			nuint ret;
			ret=CSAPPDLL.MarshalTest_BoolArrayRetFunction(_Handle);
			CSAPPDLL.throwAndReleaseError(ret);
			bool[] returnValue=CSAPPDLL.readBoolArray (ret);
			CSAPPDLL.releaseStream (ret);
			return returnValue;
		}

        /// <summary>
        /// The value is written to a fresh stream, which goes with the handle to the native
        /// function; the native result stream is then checked and released. This method does not
        /// release the input stream.
        /// </summary>
        public void StringInputFunction(string s)
        {
            System.UIntPtr stream = CSAPPDLL.createStream();
		CSAPPDLL.writeString(stream, s);
		UIntPtr ret=CSAPPDLL.MarshalTest_StringInputFunction(_Handle, stream);
		CSAPPDLL.throwAndReleaseError(ret);
		CSAPPDLL.releaseStream (ret);
        }

    	/// <summary>
    	/// Written as the count followed by each string, so {"a","b"} becomes 2, "a", "b". A null
    	/// array throws at s.Length; the property setters below send a count of 0 for null instead.
    	/// </summary>
    	public void StringArrayInputFunction(string[] s)
		{
			System.UIntPtr stream = CSAPPDLL.createStream();
			CSAPPDLL.writeInt (stream, s.Length);
			foreach(string ss in s) {CSAPPDLL.writeString(stream, ss);}
			UIntPtr ret=CSAPPDLL.MarshalTest_StringArrayInputFunction(_Handle, stream);
			CSAPPDLL.throwAndReleaseError(ret);
			CSAPPDLL.releaseStream (ret);
		}

    	/// <summary>
    	/// Same count-then-elements layout with writeDouble, so {1.5} is written as the int 1
    	/// followed by 1.5.
    	/// </summary>
    	public void DoubleArrayInputFunction(double[] s)
		{
			System.UIntPtr stream = CSAPPDLL.createStream();
			CSAPPDLL.writeInt (stream, s.Length);
			foreach(double ss in s) {CSAPPDLL.writeDouble(stream, ss);}
			UIntPtr ret=CSAPPDLL.MarshalTest_DoubleArrayInputFunction(_Handle, stream);
			CSAPPDLL.throwAndReleaseError(ret);
			CSAPPDLL.releaseStream (ret);
		}

    	/// <summary>
    	/// The count and the elements both use writeInt, so {7, 9} becomes the three ints 2, 7, 9.
    	/// </summary>
    	public void IntArrayInputFunction(int[] s)
		{
			System.UIntPtr stream = CSAPPDLL.createStream();
			CSAPPDLL.writeInt (stream, s.Length);
			foreach(int ss in s) {CSAPPDLL.writeInt(stream, ss);}
			UIntPtr ret=CSAPPDLL.MarshalTest_IntArrayInputFunction(_Handle, stream);
			CSAPPDLL.throwAndReleaseError(ret);
			CSAPPDLL.releaseStream (ret);
		}

    	/// <summary>
    	/// The count is a 32-bit int even though the elements are 64-bit, so every array type
    	/// shares the same length field.
    	/// </summary>
    	public void Int64ArrayInputFunction(long[] s)
		{
			System.UIntPtr stream = CSAPPDLL.createStream();
			CSAPPDLL.writeInt (stream, s.Length);
			foreach(long ss in s) {CSAPPDLL.writeLong(stream, ss);}
			UIntPtr ret=CSAPPDLL.MarshalTest_Int64ArrayInputFunction(_Handle, stream);
			CSAPPDLL.throwAndReleaseError(ret);
			CSAPPDLL.releaseStream (ret);
		}

    	/// <summary>
    	/// Count first, then one writeBool per element.
    	/// </summary>
    	public void BoolArrayInputFunction(bool[] s)
		{
			System.UIntPtr stream = CSAPPDLL.createStream();
			CSAPPDLL.writeInt (stream, s.Length);
			foreach(bool ss in s) {CSAPPDLL.writeBool(stream, ss);}
			UIntPtr ret=CSAPPDLL.MarshalTest_BoolArrayInputFunction(_Handle, stream);
			CSAPPDLL.throwAndReleaseError(ret);
			CSAPPDLL.releaseStream (ret);
		}

        /// <summary>
        /// Unsigned counterpart of IntRetFunction, read with readUInt.
        /// </summary>
        public uint UIntRetFunction()
        {
            nuint ret;
            ret = CSAPPDLL.MarshalTest_UIntRetFunction(_Handle);
            CSAPPDLL.throwAndReleaseError(ret);
            uint returnValue = CSAPPDLL.readUInt(ret);
            CSAPPDLL.releaseStream(ret);
            return returnValue;
        }

        /// <summary>
        /// Unsigned array counterpart, read with readUIntArray.
        /// </summary>
        public uint[] UIntArrayRetFunction()
        {
            nuint ret;
            ret = CSAPPDLL.MarshalTest_UIntArrayRetFunction(_Handle);
            CSAPPDLL.throwAndReleaseError(ret);
            uint[] returnValue = CSAPPDLL.readUIntArray(ret);
            CSAPPDLL.releaseStream(ret);
            return returnValue;
        }

        /// <summary>
        /// The count is still a signed int from writeInt; only the elements use writeUInt.
        /// </summary>
        public void UIntArrayInputFunction(uint[] s)
        {
            System.UIntPtr stream = CSAPPDLL.createStream();
            CSAPPDLL.writeInt(stream, s.Length);
            foreach (uint ss in s) { CSAPPDLL.writeUInt(stream, ss); }
            UIntPtr ret = CSAPPDLL.MarshalTest_UIntArrayInputFunction(_Handle, stream);
            CSAPPDLL.throwAndReleaseError(ret);
            CSAPPDLL.releaseStream(ret);
        }

        /// <summary>
        /// The getter follows the read sequence. The setter writes the value to a new stream and
        /// hands the native result to throwOrRelease, instead of the throwAndReleaseError and
        /// releaseStream pair used by getters.
        /// </summary>
        public int IntValue
		{
			get
			{
                nuint ret;
				ret=CSAPPDLL.MarshalTest_getIntValue(_Handle);
                CSAPPDLL.throwAndReleaseError(ret);
				int val=CSAPPDLL.readInt(ret);
				CSAPPDLL.releaseStream (ret);
				return val;
			}
			set
			{
				System.UIntPtr stream = CSAPPDLL.createStream();
				CSAPPDLL.writeInt (stream, value);
				UIntPtr ret=CSAPPDLL.MarshalTest_setIntValue(_Handle, stream);
				CSAPPDLL.throwOrRelease(ret);
			}
		}
		
		/// <summary>
		/// Getter returns the array decoded from the stream; the setter sends count then elements.
		/// </summary>
		public int[] IntValueArray
		{
			get
			{
                nuint ret;
				ret=CSAPPDLL.MarshalTest_getIntValueArray(_Handle);
                CSAPPDLL.throwAndReleaseError(ret);
				int[] val=CSAPPDLL.readIntArray(ret);
				CSAPPDLL.releaseStream (ret);
				return val;
			}
			set
			{
				System.UIntPtr stream = CSAPPDLL.createStream();
				// A null array is sent as count 0, exactly like an empty one, so the native side
				// receives both the same way.
				if (value==null) CSAPPDLL.writeInt (stream, 0); else
				{
				    CSAPPDLL.writeInt (stream, value.Length);
				    foreach(int val in value) { CSAPPDLL.writeInt (stream, val); }
			    }
				UIntPtr ret=CSAPPDLL.MarshalTest_setIntValueArray(_Handle, stream);
				CSAPPDLL.throwOrRelease(ret);
			}
		}

        /// <summary>
        /// Same getter and setter pattern as IntValue, using readBool and writeBool.
        /// </summary>
        public bool BoolValue
        {
            get
            {
                nuint ret;
                ret = CSAPPDLL.MarshalTest_getBoolValue(_Handle);
                CSAPPDLL.throwAndReleaseError(ret);
                bool val = CSAPPDLL.readBool(ret);
                CSAPPDLL.releaseStream(ret);
                return val;
            }
            set
            {
                System.UIntPtr stream = CSAPPDLL.createStream();
                CSAPPDLL.writeBool(stream, value);
                nuint ret = CSAPPDLL.MarshalTest_setBoolValue(_Handle, stream);
                CSAPPDLL.throwOrRelease(ret);
            }
        }

        /// <summary>
        /// Null is sent as count 0, as in IntValueArray, followed by one writeBool per element.
        /// </summary>
        public bool[] BoolValueArray
		{
			get
			{
                nuint ret;
				ret=CSAPPDLL.MarshalTest_getBoolValueArray(_Handle);
                CSAPPDLL.throwAndReleaseError(ret);
				bool[] val=CSAPPDLL.readBoolArray(ret);
				CSAPPDLL.releaseStream (ret);
				return val;
			}
			set
			{
				System.UIntPtr stream = CSAPPDLL.createStream();
				if (value==null) CSAPPDLL.writeInt (stream, 0); else
				{
				    CSAPPDLL.writeInt (stream, value.Length);
				    foreach(bool val in value) { CSAPPDLL.writeBool (stream, val); }
			    }
				UIntPtr ret=CSAPPDLL.MarshalTest_setBoolValueArray(_Handle, stream);
				CSAPPDLL.throwOrRelease(ret);
			}
		}

        /// <summary>
        /// Same pattern as IntValue, using readLong and writeLong.
        /// </summary>
        public long Int64Value
        {
            get
            {
                nuint ret;
                ret = CSAPPDLL.MarshalTest_getInt64Value(_Handle);
                CSAPPDLL.throwAndReleaseError(ret);
                long val = CSAPPDLL.readLong(ret);
                CSAPPDLL.releaseStream(ret);
                return val;
            }
            set
            {
                System.UIntPtr stream = CSAPPDLL.createStream();
                CSAPPDLL.writeLong(stream, value);
                nuint ret = CSAPPDLL.MarshalTest_setInt64Value(_Handle, stream);
                CSAPPDLL.throwOrRelease(ret);
            }
        }

        /// <summary>
        /// Null is sent as count 0; otherwise the count is followed by 64-bit elements.
        /// </summary>
        public long[] Int64ValueArray
        {
            get
            {
                nuint ret;
                ret = CSAPPDLL.MarshalTest_getInt64ValueArray(_Handle);
                CSAPPDLL.throwAndReleaseError(ret);
                long[] val = CSAPPDLL.readLongArray(ret);
                CSAPPDLL.releaseStream(ret);
                return val;
            }
            set
            {
                System.UIntPtr stream = CSAPPDLL.createStream();
                if (value == null)
                    CSAPPDLL.writeInt(stream, 0);
                else
                {
                    CSAPPDLL.writeInt(stream, value.Length);
                    foreach (long val in value) { CSAPPDLL.writeLong(stream, val); }
                }
                UIntPtr ret = CSAPPDLL.MarshalTest_setInt64ValueArray(_Handle, stream);
                CSAPPDLL.throwOrRelease(ret);
            }
        }
        
        /// <summary>
        /// The setter passes the value to writeString as is, null included.
        /// </summary>
        public string StringValue
		{
			get
			{
                nuint ret;
				ret=CSAPPDLL.MarshalTest_getStringValue(_Handle);
                CSAPPDLL.throwAndReleaseError(ret);
				string val = CSAPPDLL.readStringValue(ret);
				CSAPPDLL.releaseStream (ret);
				return val;
			}
			set
			{
				System.UIntPtr stream = CSAPPDLL.createStream();
				CSAPPDLL.writeString (stream, value);
				UIntPtr ret=CSAPPDLL.MarshalTest_setStringValue(_Handle, stream);
				CSAPPDLL.throwOrRelease(ret);
			}
		}

        /// <summary>
        /// Null is sent as count 0; otherwise the count is followed by one writeString per element.
        /// </summary>
        public string[] StringValueArray
		{
			get
			{
                nuint ret;
				ret=CSAPPDLL.MarshalTest_getStringValueArray(_Handle);
                CSAPPDLL.throwAndReleaseError(ret);
				string [] val= CSAPPDLL.readStringArray(ret);
				CSAPPDLL.releaseStream (ret);
				return val;
			}
			set
			{
				System.UIntPtr stream = CSAPPDLL.createStream();
				if (value==null) CSAPPDLL.writeInt (stream, 0); else
				{
				    CSAPPDLL.writeInt (stream, value.Length);
				    foreach(string val in value) { CSAPPDLL.writeString (stream, val); }
			    }
				UIntPtr ret=CSAPPDLL.MarshalTest_setStringValueArray(_Handle, stream);
				CSAPPDLL.throwOrRelease(ret);
			}
		}

        /// <summary>
        /// Same pattern as IntValue, using readDouble and writeDouble.
        /// </summary>
        public double DoubleValue
        {
            get
            {
                nuint ret;
                ret = CSAPPDLL.MarshalTest_getDoubleValue(_Handle);
                CSAPPDLL.throwAndReleaseError(ret);
                double val = CSAPPDLL.readDouble(ret);
                CSAPPDLL.releaseStream(ret);
                return val;
            }
            set
            {
                System.UIntPtr stream = CSAPPDLL.createStream();
                CSAPPDLL.writeDouble(stream, value);
                nuint ret = CSAPPDLL.MarshalTest_setDoubleValue(_Handle, stream);
                CSAPPDLL.throwOrRelease(ret);
            }
        }

        /// <summary>
        /// Null is sent as count 0; otherwise the count is followed by one writeDouble per element.
        /// </summary>
        public double[] DoubleValueArray
        {
            get
            {
                nuint ret;
                ret = CSAPPDLL.MarshalTest_getDoubleValueArray(_Handle);
                CSAPPDLL.throwAndReleaseError(ret);
                double[] val = CSAPPDLL.readDoubleArray(ret);
                CSAPPDLL.releaseStream(ret);
                return val;
            }
            set
            {
                System.UIntPtr stream = CSAPPDLL.createStream();
                if (value == null)
                    CSAPPDLL.writeInt(stream, 0);
                else
                {
                    CSAPPDLL.writeInt(stream, value.Length);
                    foreach (double val in value) { CSAPPDLL.writeDouble(stream, val); }
                }
                UIntPtr ret = CSAPPDLL.MarshalTest_setDoubleValueArray(_Handle, stream);
                CSAPPDLL.throwOrRelease(ret);
            }
        }

        /// <summary>
        /// Same pattern as IntValue, using readUInt and writeUInt.
        /// </summary>
        public uint UIntValue
        {
            get
            {
                nuint ret;
                ret = CSAPPDLL.MarshalTest_getUIntValue(_Handle);
                CSAPPDLL.throwAndReleaseError(ret);
                uint val = CSAPPDLL.readUInt(ret);
                CSAPPDLL.releaseStream(ret);
                return val;
            }
            set
            {
                System.UIntPtr stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                UIntPtr ret = CSAPPDLL.MarshalTest_setUIntValue(_Handle, stream);
                CSAPPDLL.throwOrRelease(ret);
            }
        }

        /// <summary>
        /// Null is sent as count 0; the count uses writeInt and the elements use writeUInt.
        /// </summary>
        public uint[] UIntValueArray
        {
            get
            {
                nuint ret;
                ret = CSAPPDLL.MarshalTest_getUIntValueArray(_Handle);
                CSAPPDLL.throwAndReleaseError(ret);
                uint[] val = CSAPPDLL.readUIntArray(ret);
                CSAPPDLL.releaseStream(ret);
                return val;
            }
            set
            {
                System.UIntPtr stream = CSAPPDLL.createStream();
                if (value == null)
                    CSAPPDLL.writeInt(stream, 0);
                else
                {
                    CSAPPDLL.writeInt(stream, value.Length);
                    foreach (uint val in value) { CSAPPDLL.writeUInt(stream, val); }
                }
                UIntPtr ret = CSAPPDLL.MarshalTest_setUIntValueArray(_Handle, stream);
                CSAPPDLL.throwOrRelease(ret);
            }
        }

        /// <summary>
        /// Exposes the raw handle while the wrapper still releases it on finalization, so anyone
        /// using the handle must keep this object reachable.
        /// </summary>
        public UIntPtr Handle
		{
			get { return this._Handle; }
		}
    }
}
