/*
 * Models dosing schedules kept in a parameter file. A day holds an enable flag and a collection of
 * dosing events, and each event holds its own enable flag, a start time and a duration in seconds.
 * Plain setters only store a value, while the *Changed methods also set the shared
 * MxProject.ActiveParamFileChanged flag when the new value differs from the current one. The
 * *AsString properties turn values into text, "1"/"0" for flags and "HH:mm" for start times.
 * Resetting a day goes through these *Changed methods for the day and for each of its events.
 */
using DevExpress.XtraEditors;

namespace PcTool8620
{
    /// <summary>
    /// Parameters for one day (Family, parameter file)                     
    /// </summary>
    public class MxDosingEventDay : MxProjectBase
    {
        #region Private data members
        private int m_Id;
        private bool m_Enabled;
        /// <summary>
        /// Built by the constructor and never replaced, so Events always returns this same
        /// instance.
        /// </summary>
        private MxDosingEvents m_Events;
        /// <summary>
        /// Only stored and returned here; it stays null until a caller assigns a control.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit m_EditControlEnabled;
        #endregion
        #region Construction
        public MxDosingEventDay(MxProjectBase Parent, int Id)
            : base(Parent)
        {
            m_Id = Id;
            m_Enabled = false;
            m_Events = new MxDosingEvents();
            m_EditControlEnabled = null;
        }
        #endregion
        #region Public methods
        public int Id
        {
            get
            {
                return m_Id;
            }
        }
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
            }
        }
        public string EnabledAsString
        {
            get
            {
                // Gives the flag as "1" or "0" rather than bool.ToString(), which would give
                // "True" or "False".
                if(m_Enabled)
                    return "1";
                else
                    return "0";
            }
        }
        public void EnabledChanged(bool Value)
        {//Check if value is different from initial, it means that parameter file must be changed
            // The comparison must run before the assignment, otherwise the values would always be
            // equal and no change would be noticed. The shared flag is only ever set to true here,
            // never cleared.
            if (m_Enabled != Value)
            {
                MxProject.ActiveParamFileChanged = true;
            }
            m_Enabled = Value;
        }
        public MxDosingEvents Events
        {
            get
            {
                return m_Events;
            }
        }
        public DevExpress.XtraEditors.CheckEdit EditControlEnabled
        {
            get
            {
                return m_EditControlEnabled;
            }
            set
            {
                m_EditControlEnabled = value;
            }
        }
        public void ResetToDefaultValues()
        {
            // Goes through EnabledChanged rather than the Enabled setter, so that a day that was
            // enabled marks the parameter file as changed.
            EnabledChanged(false);
            // Each entry's Value is an MxDosingEvent and resets itself, so each event raises the
            // change flag on its own when its values move.
            foreach(var elem in Events)
            {
                elem.Value.ResetToDefaultValues();
            }
        }
        #endregion
    }
        #region MxDosingEvent class implementation
    /// <summary>
    /// One timed dose. It starts disabled whatever start time and duration are passed in.
    /// </summary>
    public class MxDosingEvent : MxProjectBase
    {
        #region Private data members
        private int m_Id;//Id number
        private bool m_Enabled;
        private int m_StartHour;//dose hour (24 hour format)[hours]
        private int m_StartMinute;//dose minute [minutes]
        private int m_Duration;//duration of dosing [seconds]
        /// <summary>
        /// Set once in the constructor and read only by ResetToDefaultValues.
        /// </summary>
        private int m_DurationDefault;//Default value for this dosing channel
        private DevExpress.XtraEditors.CheckEdit m_EditControlEnabled;
        private DevExpress.XtraEditors.DateEdit m_EditControlStart;
        private DevExpress.XtraEditors.SpinEdit m_EditControlDuration;
        #endregion
        #region Construction
        /// <summary>
        /// Values are stored as given, with no range check on hour, minute or duration.
        /// </summary>
        public MxDosingEvent(MxProjectBase Parent, int Id, int StartHour, int StartMinute, int Duration,int DurationDefault)
            : base(Parent)
        {
            m_Id = Id;
            m_Enabled = false;
            m_StartHour = StartHour;
            m_StartMinute = StartMinute;
            m_Duration = Duration;
            m_DurationDefault = DurationDefault;
            m_EditControlEnabled = null;
            m_EditControlStart = null;
            m_EditControlDuration = null;
        }
        #endregion
        #region Public methods
        public int Id
        {
            get
            {
                return m_Id;
            }
        }
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
            }
        }
        public string EnabledAsString
        {
            get
            {
                if (m_Enabled)
                    return "1";
                else
                    return "0";
            }
        }
        public void EnabledChanged(bool Value)
        {//Check if value is different from initial, it means that parameter file must be changed
            if (m_Enabled != Value)
            {
                MxProject.ActiveParamFileChanged = true;
            }
            m_Enabled = Value;
        }
        public int StartHour
        {
            get
            {
                return m_StartHour;
            }
            set
            {
                m_StartHour = value;
            }
        }
        public void StartHourChanged(int Value)
        {//Check if value is different from initial, it means that parameter file must be changed
            // No range check is made, so a value such as 25 is stored as it is and marks the file
            // as changed.
            if (m_StartHour != Value)
            {
                MxProject.ActiveParamFileChanged = true;
            }
            m_StartHour = Value;
        }
        public int StartMinute
        {
            get
            {
                return m_StartMinute;
            }
            set
            {
                m_StartMinute = value;
            }
        }
        public void StartMinuteChanged(int Value)
        {//Check if value is different from initial, it means that parameter file must be changed
            if (m_StartMinute != Value)
            {
                MxProject.ActiveParamFileChanged = true;
            }
            m_StartMinute = Value;
        }
        public string StartAsString
        {
            get
            {
                // The "00" format pads to at least two digits but does not cut longer values: hour
                // 7 and minute 5 give "07:05", and hour 123 would give "123:05".
                return m_StartHour.ToString("00") + ":" + m_StartMinute.ToString("00");
            }
        }
        public int Duration
        {
            get
            {
                return m_Duration;
            }
            set
            {
                m_Duration = value;
            }
        }
        public string DurationAsString
        {
            get
            {
                // A plain integer count of seconds with no unit or padding: 90 gives "90".
                return m_Duration.ToString();
            }
        }
        public void DurationChanged(int Value)
        {//Check if value is different from initial, it means that parameter file must be changed
            if (m_Duration != Value)
            {
                MxProject.ActiveParamFileChanged = true;
            }
            m_Duration = Value;
        }

        public DevExpress.XtraEditors.CheckEdit EditControlEnabled
        {
            get
            {
                return m_EditControlEnabled;
            }
            set
            {
                m_EditControlEnabled = value;
            }
        }
        public DevExpress.XtraEditors.DateEdit EditControlStart
        {
            get
            {
                return m_EditControlStart;
            }
            set
            {
                m_EditControlStart = value;
            }
        }
        public DevExpress.XtraEditors.SpinEdit EditControlDuration
        {
            get
            {
                return m_EditControlDuration;
            }
            set
            {
                m_EditControlDuration = value;
            }
        }
        /// <summary>
        /// Returns the event to disabled at 00:00 with its default duration. Each step raises the
        /// change flag only if its own value differs. Example: a disabled event at 06:30 whose
        /// duration already equals the default raises the flag only through the hour and minute
        /// steps.
        /// </summary>
        public void ResetToDefaultValues()
        {
            // Uses the *Changed methods rather than the setters so that a reset which alters
            // values marks the parameter file as changed.
            EnabledChanged(false);
            StartHourChanged(0);
            StartMinuteChanged(0);
            DurationChanged(m_DurationDefault);
        }
        #endregion
    }
    #endregion
}
