using System;

namespace PcTool8620
{
    /// <summary>
    /// Diese Klasse, welche die Konfiguration eines Input oder Outputs beinhaltet und
    /// innerhalb des Projektes abgelegt wird.
    /// Die Konfiguration wird initial aus den MxDD abgewickelt. Die drei Klassen sind
    /// aufeinander abgestimmt.
    /// </summary>
    public class MxIOCollection : System.Collections.Generic.Dictionary<string, MxIO>
    {
        public MxIOCollection() : base()
        {
        }
    }

    /// <summary>
    /// Input- oder Output-Gruppe, hierarchisch zusammengehörige IOs mit gleichem Typ.
    /// </summary>
    public class MxIOGroup : MxProjectBase
    {
        /// <summary>
        /// Typ vom IO. Input oder Output für alle IO's dieser Sammlung.
        /// </summary>
        private MxConstants.IOBaseTypes m_IOBaseType;

        /// <summary>
        /// Referenz auf die DD dieser Gruppe mit allen Progressiven.
        /// </summary>
        MxDDIOGroup m_MxDDIOGroup;

        /// <summary>
        /// Liste von IO's.
        /// </summary>
        MxIOCollection m_MxIOCollection;

        #region Eigenschaften

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Parent"></param>
        /// <param name="IOBaseType"></param>
        /// <param name="IOGroup"></param>
        public MxIOGroup(MxProjectBase Parent, MxConstants.IOBaseTypes IOBaseType, MxDDIOGroup IOGroup) : base (Parent)
        {
            m_IOBaseType = IOBaseType;
            m_MxDDIOGroup = IOGroup;
            m_MxIOCollection = new MxIOCollection();
        }

        /// <summary>
        /// Typ vom IO. Input oder Output für alle IO's dieser Sammlung.
        /// </summary>
        public MxConstants.IOBaseTypes IOBaseType
        {
            get { return m_IOBaseType; }
        }

        /// <summary>
        /// Referenz auf die DD dieser Gruppe mit allen Progressiven.
        /// </summary>
        public MxDDIOGroup MxDDIOGroup
        {
            get { return m_MxDDIOGroup; }
        }

        /// <summary>
        /// Liste von IO's.
        /// </summary>
        public MxIOCollection IOCollection
        {
            get { return m_MxIOCollection; }
        }
        
        #endregion

        /// <summary>
        /// Initialisiert die Eigenschaften mit den Daten von der DD-Datei
        /// </summary>
        /// <param name="MxDD">DD-Datei (MxDDFile Objekt)</param>
        public void InitFromMxDD(MxDDFile MxDD)
        {
            // IOs are numbered from 1 to Quantity and keyed by that number as a string. For
            // example, a quantity of 3 gives the keys "1", "2" and "3". A quantity of 0 or less
            // gives an empty collection.
            for (int i = 1; i<=m_MxDDIOGroup.Quantity; i++)
            {
                MxIO IO = new MxIO(this, IOBaseType, m_MxDDIOGroup, i);
                m_MxIOCollection.Add(i.ToString(), IO);
            }
        }
    }

    /// <summary>
    /// Liste von MxIOGroup
    /// </summary>
    public class MxIOGroupCollection : System.Collections.Generic.Dictionary<string, MxIOGroup>
    {
    }

    /// <summary>
    /// Input- oder Output-Liste, innerhalb der Klasse MxProject abgelegt
    /// </summary>
    public class MxIOs : MxProjectBase
    {
        /// <summary>
        /// Typ vom IO. Input oder Output für alle IO's dieser Sammlung.
        /// </summary>
        private MxConstants.IOBaseTypes m_IOBaseType;

        /// <summary>
        /// Liste von IO-Gruppen
        /// </summary>
        MxIOGroupCollection m_MxIOGroupCollection;

        #region Eigenschaften

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Parent">Referenz auf übergeordnetes Objekt</param>
        public MxIOs(MxProjectBase Parent, MxConstants.IOBaseTypes IOBaseType) : base (Parent)
        {
            m_IOBaseType = IOBaseType;
            m_MxIOGroupCollection = new MxIOGroupCollection();
        }

        /// <summary>
        /// Typ vom IO. Input oder Output für alle IO's dieser Sammlung.
        /// </summary>
        public MxConstants.IOBaseTypes IOBaseType
        {
            get { return m_IOBaseType; }
        }

        /// <summary>
        /// Liste von IO-Gruppen
        /// </summary>
        public MxIOGroupCollection GroupCollection
        {
            get { return m_MxIOGroupCollection; }
        }

        #endregion

        /// <summary>
        /// Initialisiert die Eigenschaften mit den Daten von der DD-Datei
        /// </summary>
        /// <param name="MxDD">DD-Datei (MxDDFile Objekt)</param>
        public void InitFromMxDD(MxDDFile MxDD)
        {
            // Builds one group per DD group of the matching direction, keyed by the DD group's
            // Type. Two DD groups with the same Type make Add throw. A base type that is neither
            // Input nor Output leaves the collection empty. Calling this twice throws on the first
            // key already present.
            if (m_IOBaseType == MxConstants.IOBaseTypes.Input)
            {
                foreach (System.Collections.Generic.KeyValuePair<string, MxDDIOGroup> item in MxDD.MxDDInputs.GroupCollection)
                {
                    System.Collections.Generic.KeyValuePair<string, MxDDIOGroup> DDInput = (System.Collections.Generic.KeyValuePair<string, MxDDIOGroup>)item;
                    MxIOGroup IG = new MxIOGroup(this, MxConstants.IOBaseTypes.Input, DDInput.Value);
                    IG.InitFromMxDD(MxDD);
                    m_MxIOGroupCollection.Add(((MxDDIOGroup) DDInput.Value).Type, IG);
                }
            }
            else if (m_IOBaseType == MxConstants.IOBaseTypes.Output)
            {
                foreach (System.Collections.Generic.KeyValuePair<string, MxDDIOGroup> item in MxDD.MxDDOutputs.GroupCollection)
                {
                    System.Collections.Generic.KeyValuePair<string, MxDDIOGroup> DDOutput = (System.Collections.Generic.KeyValuePair<string, MxDDIOGroup>)item;
                    MxIOGroup OG = new MxIOGroup(this, MxConstants.IOBaseTypes.Output, DDOutput.Value);
                    OG.InitFromMxDD(MxDD);
                    m_MxIOGroupCollection.Add(((MxDDIOGroup) DDOutput.Value).Type, OG);
                }
            }
        }

        /// <summary>
        /// Liefert eine Referenz MxIO
        /// </summary>
        /// <param name="GroupType">Gruppentyp (Bsp: A)</param>
        /// <param name="IONumber">Progressive (Bsp: 1)</param>
        /// <returns>MxIO</returns>
        public MxIO GetMxIO(string GroupType, string IONumber)
        {
            MxIO MxIO = null;
            if (m_MxIOGroupCollection.ContainsKey(GroupType))
            {
                if (m_MxIOGroupCollection[GroupType].IOCollection.ContainsKey(IONumber))
                {
                    MxIO = (MxIO)m_MxIOGroupCollection[GroupType].IOCollection[IONumber];
                }
            }
            return MxIO;
        }
    }
}
