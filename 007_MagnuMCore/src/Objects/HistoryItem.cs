/*
 * Holds one car history event: a type and, when built with a date, a time mark, plus display
 * strings for its time and a localized label.
 */
using System;
using MagnuM.Core.Enums;
using static MagnuM.Core.Resources;

namespace MagnuM.Core.Objects {
    public class HistoryItem {
        public HistoryItem(ECarHistoryItemType type, DateTime date)
            : this(type) {
            Date = date;
            // Only this constructor sets the flag, so a type-only item keeps the default Date and
            // reports no time mark.
            m_hasTimeMark = true;
        }

        public HistoryItem(ECarHistoryItemType type) {
            Type = type;
        }

        private bool m_hasTimeMark;

        public string DateString {
            get {
                // Only minutes are zero-padded, so 9:05 shows as "9:05" and 14:30 as "14:30".
                return string.Format("{0}:{1}", Date.Hour, Date.Minute < 10 ? "0" + Date.Minute : Date.Minute.ToString());
            }
        }

        public string TypeString {
            get {
                // The resource key is "History_" plus the enum value's name.
                return Resources.Default.GetText("History_" + Type);
            }
        }

        public DateTime Date { get; private set; }
        public ECarHistoryItemType Type { get; private set; }

        public bool HasTimeMark {
            get { return m_hasTimeMark; }
        }
    }
}
