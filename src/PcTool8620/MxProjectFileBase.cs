/*
 * Project tree node for a file. It stores the file name and directory separately and keeps a flag
 * for a pending project conversion.
 */
using System;

namespace PcTool8620
{
    public class MxProjectFileBase : MxProjectBase
    {
        String              m_FileName;
        String              m_FilePath;
        bool                m_ProjectConversionPending;

        /// <summary>
        /// Both path parts start as empty strings, so FullFileName returns "" rather than null
        /// before they are set.
        /// </summary>
        public MxProjectFileBase(MxProjectBase Parent)
            : base(Parent)
        {
            m_FileName = "";
            m_FilePath = "";
            m_ProjectConversionPending = false;
        }

        public String FileName
        {
            get 
            {
                return m_FileName;
            }
            set 
            {
                m_FileName = value; 
            }
        }

        public String FilePath
        {
            get
            {
                return m_FilePath;
            }
            set
            {
                m_FilePath = value;
            }
        }

        /// <summary>
        /// Plain concatenation with no separator added, so FilePath must end in a directory
        /// separator. For example, "dir\" plus "a.xml" gives "dir\a.xml", while "dir" plus "a.xml"
        /// gives "dira.xml".
        /// </summary>
        public String FullFileName
        {
            get
            {
                return m_FilePath + m_FileName;
            }
        }

        public bool ProjectConversionPending
        {
            get
            {
                return m_ProjectConversionPending;
            }
            set
            {
                m_ProjectConversionPending = value;
            }
        }
    }
}
