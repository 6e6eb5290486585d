/*
 * Builds and resets the schedule tree of a dosing events parameter: weeks of seven days, each day
 * holding a fixed number of events, all stored in int-keyed dictionaries. InitFromMxDD creates the
 * tree once from the sizes and default duration in the definition. ResetToDefaultValues then walks
 * it from weeks down to days, and each day performs its own reset.
 */
using System.Collections.Generic;

using MxUtils;

namespace PcTool8620
{
    public class MxParameterDosingEvents : MxParameterBase
    {
        private MxDDParameterDosingEvents m_MxDDParameterDosingEvents;
        /// <summary>
        /// Weeks keyed by 1-based id; the dictionary stays empty until InitFromMxDD runs.
        /// </summary>
        private MxDosingEventWeeks m_Weeks;
        private FormProjectGeneric m_FormProjectGeneric;

        public MxParameterDosingEvents(MxProjectBase Parent, MxDDParameterDosingEvents MxDDParameterDosingEvents)
            : base(Parent, MxDDParameterDosingEvents)
        {
            m_MxDDParameterDosingEvents = MxDDParameterDosingEvents;

            m_Weeks = new MxDosingEventWeeks();

            m_FormProjectGeneric = null;
        }

        public MxDDParameterDosingEvents MxDDParameterDosingEvents
        {
            get { return m_MxDDParameterDosingEvents; }
        }

        public MxDosingEventWeeks Weeks
        {
            get { return m_Weeks; }
        }

        public FormProjectGeneric FormProjectGeneric
        {
            get { return m_FormProjectGeneric; }
            set { m_FormProjectGeneric = value; }
        }

        public void InitFromMxDD()
        {
            // Sizes are read once into loop variables; 2 weeks with 3 events per day give 2 weeks,
            // 14 days and 42 events, with ids starting at 1 on every level. Calling this again on
            // a filled tree throws, because Dictionary.Add rejects the existing week key.
            for (int iWeek = m_MxDDParameterDosingEvents.Weeks, iEventsPerDay = m_MxDDParameterDosingEvents.EventsPerDay, iDurationDefault = m_MxDDParameterDosingEvents.DurationDefault, iWeekId = 1; iWeekId <= iWeek; iWeekId++)
            {
                MxDosingEventWeek dosingEventWeek = new MxDosingEventWeek(this, iWeekId);

                for (int iDayId = 1; iDayId <= 7; iDayId++)
                {
                    MxDosingEventDay dosingEventDay = new MxDosingEventDay(dosingEventWeek, iDayId);

                    for (int iEventId = 1; iEventId <= iEventsPerDay; iEventId++)
                    {
                        // Every event starts with zero for the two middle arguments and the
                        // definition's default duration for the last two.
                        MxDosingEvent dosingEvent = new MxDosingEvent(dosingEventDay, iEventId, 0, 0, iDurationDefault, iDurationDefault);
                        dosingEventDay.Events.Add(iEventId, dosingEvent);
                    }

                    dosingEventWeek.Days.Add(iDayId, dosingEventDay);
                }

                m_Weeks.Add(iWeekId, dosingEventWeek);
            }
        }

        /// <summary>
        /// Hands the reset to every week; the number of weeks, days and events stays the same.
        /// </summary>
        public void ResetToDefaultValues()
        {
            foreach (KeyValuePair<int, MxDosingEventWeek> pair in m_Weeks)
            {
                pair.Value.ResetToDefaultValues();
            }
        }
    }

    /// <summary>
    /// One week of the schedule, which owns its days keyed 1 to 7 once InitFromMxDD has filled it.
    /// </summary>
    public class MxDosingEventWeek : MxProjectBase
    {
        private int m_Id;
        private MxDosingEventDays m_Days;

        public MxDosingEventWeek(MxProjectBase Parent, int Id) : base(Parent)
        {
            m_Id = Id;
            m_Days = new MxDosingEventDays();
        }

        public int Id
        {
            get { return m_Id; }
        }

        public MxDosingEventDays Days
        {
            get { return m_Days; }
        }

        public void ResetToDefaultValues()
        {
            foreach (KeyValuePair<int, MxDosingEventDay> pair in m_Days)
            {
                pair.Value.ResetToDefaultValues();
            }
        }
    }

    /// <summary>
    /// Typed dictionaries keyed by 1-based id, for weeks, days and events.
    /// </summary>
    public class MxDosingEventWeeks : Dictionary<int, MxDosingEventWeek>
    {
        public MxDosingEventWeeks() : base() { }
    }

    public class MxDosingEventDays : Dictionary<int, MxDosingEventDay>
    {
        public MxDosingEventDays() : base() { }
    }

    public class MxDosingEvents : Dictionary<int, MxDosingEvent>
    {
        public MxDosingEvents() : base() { }
    }
}
