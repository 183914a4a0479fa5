/*
 * Base wrapper for a native object, reporting its parent, class type and writability by querying
 * through m_handle on each read.
 */
using System;

namespace Mops
{
    public class CSObject : CSBase
    {
        public CSObject(UIntPtr handle) : base(handle) { }
        public CSObject Parent
        {
            // The parent handle is mapped to a managed wrapper, then cast to CSObject.
            get { return (CSObject)ObjectMapper.createCSObject(CDLLFunctions.getParent_Object(m_handle)); }
        }
        public ClassType ClassType
        {
            get { return CDLLFunctions.getClassType_Object(m_handle); }
        }
        public bool IsWritable
        {
            get { return CDLLFunctions.getIsWritable_Object(m_handle); }
        }
    }

}
