/*
 * Flattens a history view model into one Android list, either titled sections or a single untitled
 * route list. ReloadData picks the mode from the view model's type and fills the sections
 * dictionary and the headers adapter in step, so section order and header index line up. Every
 * positional method (GetItem, GetItemViewType, GetView) walks the sections in key order and
 * subtracts each section's row count until the position falls inside one. When headers are shown,
 * each section takes one extra row at its start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using MagnuM.Core.Enums;
using MagnuM.Core.Services;
using MagnuM.Core.ViewModels;
using Cirrious.CrossCore;
using MagnuM.Core.Drawing;

namespace MagnuM.UI.Droid
{
    public class HistoryAdapter : BaseAdapter<string>
    {
        private const int TypeSectionHeader = 0;
        /// <summary>
        /// Keyed by section title, so two sections with the same title make Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, IAdapter> sections = new Dictionary<string, IAdapter>();
        private ArrayAdapter<string> headers;
        /// <summary>
        /// True only in TimedList mode; decides whether each section gets a leading header row in
        /// all size and position calculations.
        /// </summary>
        private bool m_ShowSection;


        public HistoryAdapter(Activity context, HistoryViewModel vm, IVisualStyle visualStyle) : base()
        {
            headers = new ArrayAdapter<string>(context, Resource.Layout.section_header);
            this.ReloadData(context, vm);
        }

        /// <summary>
        /// Clears both collections before rebuilding, so it can be called again when the view model
        /// changes without leaving stale rows.
        /// </summary>
        public void ReloadData(Activity context, HistoryViewModel vm)
        {
            sections.Clear();
            headers.Clear();

            if (vm.Type == ECarHistoryType.TimedList)
            {
                m_ShowSection = true;
                foreach (HistoryViewModel.TableSection section in vm.Sections)
                {
                    AddSection(section.Title, new HistoryArrayAdapter(context, Resource.Layout.section_event_row, section.Items));
                }
            }
            else
            {
                m_ShowSection = false;
                // Route mode uses one section and no header rows, so list positions map straight
                // onto vm.History.
                AddSection("NoTitle", new HistoryArrayAdapter(context, Resource.Layout.section_route_row, vm.History));
            }
        }

        public void AddSection(string section, IAdapter adapter)
        {
            headers.Add(section);
            sections.Add(section, adapter);
        }

        public override string this[int index]
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Example with headers, sections of 3 and 2 items: position 4 is past the first section's
        /// 4 rows, becomes 0 and returns the second title; position 5 becomes 1 and returns that
        /// section's item 0.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            foreach (string section in this.sections.Keys)
            {
                IAdapter adapter = sections[section];
                int actualAdapterSize = adapter.Count + (!m_ShowSection ? 0 : 1);

                if (position == 0 && m_ShowSection)
                {
                    return section;
                }

                if (position < actualAdapterSize)
                {
                    return adapter.GetItem(position - (!m_ShowSection ? 0 : 1));
                }

                position -= actualAdapterSize;
            }
            return null;
        }

        public override int Count
        {
            get
            {
                // Total rows are each section's item count plus one header row per section when
                // headers are shown, e.g. 3 and 2 items give 7.
                return this.sections.Values.Sum(adapter => adapter.Count + (!m_ShowSection ? 0 : 1));
            }
        }

        public override int ViewTypeCount
        {
            get
            {
                // One type for headers plus every child adapter's own types, so recycled views of
                // different sections never share a type number.
                return 1 + this.sections.Values.Sum(adapter => adapter.ViewTypeCount);
            }
        }

        public override int GetItemViewType(int position)
        {
            // Child types start at 1 and shift by each earlier section's ViewTypeCount, keeping 0
            // free for headers; -1 means the position is past the end.
            int typeOffset = 1;
            foreach (string section in sections.Keys)
            {
                IAdapter adapter = sections[section];
                int actualAdapterSize = adapter.Count + (!m_ShowSection ? 0 : 1);

                if (position == 0 && m_ShowSection)
                {
                    return TypeSectionHeader;
                }
                if (position < actualAdapterSize)
                {
                    return typeOffset + adapter.GetItemViewType(position - (!m_ShowSection ? 0 : 1));
                }

                // otherwise jump into next section
                position -= actualAdapterSize;
                typeOffset += adapter.ViewTypeCount;
            }
            return -1;
        }
        /// <summary>
        /// Returning false makes the list ask IsEnabled per row, which is how header rows become
        /// unclickable.
        /// </summary>
        public override bool AreAllItemsEnabled()
        {
            return false;
        }

        public override bool IsEnabled(int position)
        {
            return (GetItemViewType(position) != TypeSectionHeader);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            int sectionnum = 0;
            foreach (string section in sections.Keys)
            {
                IAdapter adapter = sections[section];
                int actualAdapterSize = adapter.Count + (!m_ShowSection ? 0 : 1);

                if (position == 0 && m_ShowSection)
                {
                    // sectionnum counts sections passed so far and indexes the headers adapter,
                    // which holds titles in the order they were added.
                    View e = headers.GetView(sectionnum, convertView, parent);
                    // Header colours come from the resolved visual style on each call.
                    IVisualStyle visualStyle = Mvx.Resolve<IVisualStyle>();
                    e.SetBackgroundColor(visualStyle.SecondBackgroundColor.ToColor());
                    if (e is TextView)
                    {
                        ((TextView)e).SetTextColor(visualStyle.SecondTextColor.ToColor());
                    }
                    return e;
                }
                if (position < actualAdapterSize)
                {
                    return adapter.GetView(position - (!m_ShowSection ? 0 : 1), convertView, parent);
                }

                // otherwise jump into next section
                position -= actualAdapterSize;
                sectionnum++;
            }
            return null;
        }

        public override long GetItemId(int position)
        {
            // The flattened position serves as the id.
            return position;
        }
    }
}
