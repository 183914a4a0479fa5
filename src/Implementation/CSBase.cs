using System;
using System.Runtime.InteropServices;

namespace Mops
{
    /// <summary>
    /// Base class.
    /// </summary>
    public class CSBase
    {
        /// <summary>
        /// Access to handle.
        /// </summary>
        protected UIntPtr m_handle;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="handle">Handle.</param>
        public CSBase(UIntPtr handle)
        {
            // Assigned before registration so the object already carries its handle when the
            // mapper receives it.
            m_handle = handle;
            ObjectMapper.RegisterObject(this);
        }
        /// <summary>
        /// Destructor.
        /// </summary>
        ~CSBase()
        {
            // A zero handle means Dispose already released it, so the finalizer never releases the
            // same handle twice.
            if (m_handle != UIntPtr.Zero)
            {
                CDLLFunctions.releaseHandle(m_handle);
            }
        }
        /// <summary>
        /// Get class type.
        /// </summary>
        /// <returns>Class type.</returns>
        public ClassType getClassType()
        {
            return (ClassType)CDLLFunctions.getClassType(m_handle);
        }
        /// <summary>
        /// Get parent item. 
        /// </summary>
        /// <returns>Parent item.</returns>
        public CSBase getParent()
        {
            // The native parent handle is turned into a managed object by ObjectMapper rather than
            // wrapped directly.
            return ObjectMapper.createCSObject(CDLLFunctions.getParent_Object(m_handle));
        }

        /// <summary>
        /// Release handle.
        /// </summary>
        public void Dispose()
        {
            if (m_handle != UIntPtr.Zero)
            {
                CDLLFunctions.releaseHandle(m_handle);
                // Zeroing marks the handle as released, so repeated Dispose calls and the later
                // finalizer do nothing. After this, the members below pass a zero handle to the
                // native calls.
                m_handle = UIntPtr.Zero;
            }
        }

        /// <summary>
        /// Access to handle.
        /// </summary>
        public UIntPtr Handle { get { return m_handle; } }

        /// <summary>
        /// Access to unique id.
        /// </summary>
        public string UniqueId
        {
            get
            {
                // The native call returns a pointer to a UTF-16 string. A zero pointer yields
                // null.
                return Marshal.PtrToStringUni(CDLLFunctions.getUniqueID_Item(m_handle));
            }
        }

        /// <summary>
        /// Access to path.
        /// </summary>
        public string CIObjectPath
        {
            get
            {
                return Marshal.PtrToStringUni(CDLLFunctions.getCIObjectPath_Object(m_handle));
            }
        }
        /// <summary>
        /// Access to aggregation count.
        /// </summary>
        public uint CIAggregationCount { get { return CDLLFunctions.getCIAggregationCount(m_handle); } }

        /// <summary>
        /// Access to aggregation member count.
        /// </summary>
        /// <param name="aggregationIndex"> Aggregation index.</param>
        /// <returns>Member count.</returns>
        public uint getCIAggregationMemberCount(uint aggregationIndex)
        {
            return CDLLFunctions.getCIAggregationMemberCount(m_handle, aggregationIndex);
        }

        /// <summary>
        /// Access to object at aggregation index and member index
        /// </summary>
        /// <param name="aggregationIndex">Aggregation index.</param>
        /// <param name="memberIndex">Member index.</param>
        /// <returns>Object.</returns>
        public CSBase getCIAggregationMemberAt(uint aggregationIndex, uint memberIndex)
        {
            return ObjectMapper.createCSObject(CDLLFunctions.getCIAggregationMemberAt(m_handle, aggregationIndex, memberIndex));
        }
        /// <summary>
        /// Access to aggregation type
        /// </summary>
        /// <param name="index">Aggregation index.</param>
        /// <returns>Aggregation type.</returns>
        public uint getCIAggregationType(uint index)
        {
            return CDLLFunctions.getCIAggregationType(m_handle, index);
        }
    }
}
