/*
 * Shows the view model's phone groups as one scrolling list, with a non-selectable title row above
 * each group and an editable number row for each phone. The activity builds a PhoneAdapter from
 * the view model. That adapter flattens its sections, mapping each list position either to a
 * header or to a position inside one section's PhoneArrayAdapter. Edits in a row are written
 * straight into the Phone object, and OnStop asks the view model to save all changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Util;
using MagnuM.Core.Objects;
using MagnuM.Core.ViewModels;
using Cirrious.MvvmCross.Droid.Views;
using Android.Content;
using Android.Views;
using Android.Graphics.Drawables;
using MagnuM.Core.Drawing;
using Android.Graphics;
using Cirrious.CrossCore;
using MagnuM.Core.Services;

namespace MagnuM.UI.Droid
{
    [Activity(Label = "PhoneSettings")]
    public class PhonesSettingsView : BaseSettingsView<PhonesSettingsViewModel>
    {
        ListView m_settingsListView;

        public PhonesSettingsView()
        {

        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            IVisualStyle vs = Mvx.Resolve<IVisualStyle>();
            ViewHelpers.SetBackgroundColor(this, vs.MainBackgroundColor);
            SetContentView(Resource.Layout.phones_settings);
            m_settingsListView = FindViewById<ListView>(Resource.Id.phonesList);
            PhoneAdapter adapter = new PhoneAdapter(this, ViewModel, vs);
            m_settingsListView.Adapter = adapter;
            Subscribe();
            OnViewModelChanged(ViewModel, null);
        }

        /// <summary>
        /// KeyboardShowen is static, so it outlives this screen; it is reset here before leaving.
        /// </summary>
        public override void OnBackPressed()
        {
            PhoneArrayAdapter.KeyboardShowen = false;
            base.OnBackPressed();
        }

        protected override void Subscribe()
        {
            // A new delegate for the same method and target compares equal, so the matching -= in
            // Unsubscribe removes this handler.
            ViewModel.PropertyChanged += new PropertyChangedEventHandler(OnViewModelChanged);
        }

        protected override void Unsubscribe()
        {
            ViewModel.PropertyChanged -= new PropertyChangedEventHandler(OnViewModelChanged);
        }

        protected void OnViewModelChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Phone edits already sit in the Phone objects, so leaving the screen is where they are
        /// handed to SaveAllChanges.
        /// </summary>
        protected override void OnStop()
        {
            ViewModel.SaveAllChanges();
            base.OnStop();
        }       
    }

    public class PhoneArrayAdapter : ArrayAdapter<Phone>
    {
        IList<Phone> m_phones;
        int m_resourceId;
        Context m_context;

        public static bool KeyboardShowen = false;

        public PhoneArrayAdapter(Context context, int textViewResourceId, IList<Phone> objects)
            : base(context, textViewResourceId, objects)
        {
            this.m_resourceId = textViewResourceId;
            this.m_phones = objects;
            this.m_context = context;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// convertView is ignored and a fresh row is inflated on each call, so every EditText
        /// carries exactly one AfterTextChanged handler, bound to the phone at this position.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            LayoutInflater inflater = LayoutInflater.From(m_context);
            View rowView = inflater.Inflate(m_resourceId, null, true);
            var label = rowView.FindViewById<TextView>(Resource.Id.title);
            EditText editText = rowView.FindViewById<EditText>(Resource.Id.number);
            Phone item = m_phones[position];
            label.Text = item.Title;
            // The text is set before the handler is attached, so filling in the stored number does
            // not write it back.
            editText.SetText(item.Number, TextView.BufferType.Editable);

            editText.AfterTextChanged += (sender, e) => { item.Number = ((EditText)sender).Text; };
            return rowView;
        }

        public override int Count
        {
            get
            {
                return m_phones.Count;
            }
        }
    }

    /// <summary>
    /// Positions walk the sections in dictionary key order, and each section takes its rows plus
    /// one header when m_ShowSection is set. With groups of 2 and 3 phones, the sizes are 3 and 4
    /// and Count is 7. Position 4 skips the first section, becomes 1 in the second, and maps to
    /// that section's row 0.
    /// </summary>
    public class PhoneAdapter : BaseAdapter<string>
    {
        private const int TypeSectionHeader = 0;

        private ArrayAdapter<string> headers;
        private Dictionary<string, IAdapter> sections = new Dictionary<string, IAdapter>();
        private bool m_ShowSection = true;

        public PhoneAdapter(Activity context, PhonesSettingsViewModel vm, IVisualStyle visualStyle)
        {
            headers = new ArrayAdapter<string>(context, Resource.Layout.header_phone);
            ReloadData(context, vm);
        }

        /// <summary>
        /// Both collections are cleared first, so a reload does not stack headers or hit duplicate
        /// keys.
        /// </summary>
        public void ReloadData(Activity context, PhonesSettingsViewModel vm)
        {
            sections.Clear();
            headers.Clear();
            foreach (PhonesSettingsViewModel.PhonesGroup pg in vm.PhonesGroups)
            {
                AddSection(pg.Title, new PhoneArrayAdapter(context, Resource.Layout.list_phoneedit_item, pg.Phones));
            }
        }

        /// <summary>
        /// Section titles must be unique: a repeated title makes Dictionary.Add throw after the
        /// title was already added to headers. GetView picks a header by how many sections it has
        /// walked, which relies on the dictionary yielding keys in the order they were added.
        /// </summary>
        public void AddSection(string section, IAdapter adapter)
        {
            this.headers.Add(section);
            this.sections.Add(section, adapter);
        }

        public override string this[int index]
        {
            get
            {
                return string.Empty;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            foreach (string section in this.sections.Keys)
            {
                IAdapter adapter = sections[section];
                int size = adapter.Count + (m_ShowSection ? 1 : 0);
                if (position == 0 && m_ShowSection)
                {
                    return (Java.Lang.Object)section;
                }
                if (position < size)
                {
                    return adapter.GetItem(position - (m_ShowSection ? 1 : 0));
                }
                position -= size;
            }

            return null;
        }

        public override int Count
        {
            get
            {
                return this.sections.Values.Sum(adapter => adapter.Count + (m_ShowSection ? 1 : 0));
            }
        }

        /// <summary>
        /// One type for headers plus each section's own types; with two ArrayAdapter sections of
        /// one type each, this gives 3.
        /// </summary>
        public override int ViewTypeCount
        {
            get
            {
                return (m_ShowSection ? 1 : 0) + this.sections.Values.Sum(adapter => adapter.ViewTypeCount);
            }
        }

        /// <summary>
        /// Headers get type 0, and each section's item types are shifted past the header type and
        /// every earlier section's types. With one type per section, the first section's rows are 1
        /// and the second's are 2; a position past the end gives -1.
        /// </summary>
        public override int GetItemViewType(int position)
        {     
            int typeOffset = TypeSectionHeader + 1;
            foreach (string section in this.sections.Keys)
            {
                IAdapter adapter = this.sections[section];
                int size = adapter.Count + (m_ShowSection ? 1 : 0);

                if (position == 0 && m_ShowSection)
                {
                    return TypeSectionHeader;
                }
                if (position < size)
                {
                    return typeOffset + adapter.GetItemViewType(position - (m_ShowSection ? 1 : 0));
                }
                position -= size;
                typeOffset += adapter.ViewTypeCount;
            }
            return -1;

        }

        /// <summary>
        /// Returning false makes the list ask IsEnabled for each row, which turns off the header
        /// rows.
        /// </summary>
        public override bool AreAllItemsEnabled()
        {
            return false;
        }

        public override bool IsEnabled(int position)
        {
            return (GetItemViewType(position) != TypeSectionHeader);
        }

        /// <summary>
        /// ListView hands back only views of the same type, so a recycled header view reaches the
        /// header adapter and a recycled phone row reaches a section adapter.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            int sectionn = 0;

            foreach (String section in this.sections.Keys)
            {
                IAdapter adapter = this.sections[section];
                int size = adapter.Count + (m_ShowSection ? 1 : 0);

                // check if position inside this section
                if (position == 0 && m_ShowSection)
                {
                    // sectionn counts the sections already walked and picks the matching title;
                    // the header colours are reapplied every time because the view may be
                    // recycled.
                    View view = this.headers.GetView(sectionn, convertView, parent);
                    IVisualStyle vs = Mvx.Resolve<IVisualStyle>();
                    view.SetBackgroundColor(vs.SecondBackgroundColor.ToColor());
                    if (view is TextView)
                    {
                        (view as TextView).SetTextColor(vs.SecondTextColor.ToColor());
                    }
                    view.Focusable = false;
                    return view;
                }
                if (position < size)
                {
                    // The header row is subtracted, so the section adapter sees its own zero-based
                    // index.
                    View view = adapter.GetView(position - (m_ShowSection ? 1 : 0), convertView, parent);
                    view.Focusable = false;
                    return view;
                }
                // otherwise jump into next section
                position -= size;
                sectionn++;
            }

            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
    }
}
