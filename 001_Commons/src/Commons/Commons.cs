/*
 * A ComboBox that keeps a list of ComboItem records (id, key, title) next to its displayed Items,
 * where index i in one list matches index i in the other. Callers read or set the selection by
 * numeric id or by string key instead of by index. With nothing selected, SelectedId returns a
 * configurable fallback, SelectedItemText returns an empty string and SelectedKey returns null.
 * AddItem, AddItems, RemoveItem and Clear change both lists together. ShowId rewrites the display
 * strings to add or remove an id prefix.
 */
using System;
using System.Windows.Forms;
using WinForms = System.Windows.Forms;
using System.Windows.Input;
using System.Collections.Generic;

using MySql.Data.MySqlClient;

using System.IO.Compression;

namespace Commons
{
    public class Combo : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Filling this list directly leaves Items empty; the SelectedId setter then fills Items
        /// from it on its next call.
        /// </summary>
        public List<ComboItem> ComboItems = new List<ComboItem>();

        /// <summary>
        /// Returned by SelectedId when SelectedIndex is -1; it starts at -1000 and is changed
        /// through ReturnValueIfNotSelected.
        /// </summary>
        private long re = -1000;
        private bool showid = false;
        private System.ComponentModel.IContainer components = null;


        public Combo()
        {
            InitializeComponent();

            this.Anchor = WinForms.AnchorStyles.Left;



            FlatStyle = System.Windows.Forms.FlatStyle.Popup;


            this.Font = new System.Drawing.Font("Calibri", 10.0F);

        }


        /// <summary>
        /// Removes only the first item with this id, at the same index in both lists so they stay
        /// aligned; an unknown id changes nothing.
        /// </summary>
        public void RemoveItem(long Id)
        {
            for (int i = 0; i < ComboItems.Count; i += 1)
            {
                if (ComboItems[i].Id == Id)
                {
                    Items.RemoveAt(i);
                    ComboItems.RemoveAt(i);
                    break;
                }
            }
        }



        public long SelectedId
        {
            get {
                if (this.SelectedIndex == -1)
                    return re;

                    return ComboItems[this.SelectedIndex].Id; }
            set {


                // Clearing first means an id that is not found leaves nothing selected rather than
                // keeping the old choice.
                this.SelectedIndex = -1;


                // Runs only when ComboItems was filled without adding display strings; plain
                // titles are added, whatever ShowId is.
                if (ComboItems.Count > 0 && Items.Count == 0 )
                {

                    foreach(var cm in ComboItems)
                    {
                        int usp = Items.Add(cm.Title);
                    }






                }




                // The first match wins, so with ids [3, 5, 5] a value of 5 selects index 1 and the
                // later 5 can never be chosen by id.
                for (int i = 0; i < ComboItems.Count; i += 1)
                    if (ComboItems[i].Id == value)
                    {
                        this.SelectedIndex = i;
                        break;
                    }

            }
        }


        public string SelectedItemText
        {
            get
            {
                if (this.SelectedIndex == -1)
                    return "";

                return ComboItems[this.SelectedIndex].Title;
            }
        }
        public long ReturnValueIfNotSelected
        {
            get { return re; }
            set { re = value; }
        }

        /// <summary>
        /// Key-based counterpart of SelectedId, used for items built with a key; it returns null
        /// when nothing is selected.
        /// </summary>
        public string SelectedKey
        {
            get
            {
                if (this.SelectedIndex == -1)
                    return null;

                return ComboItems[this.SelectedIndex].Key;
            }
            set
            {
                this.SelectedIndex = -1;


                for (int i = 0; i < ComboItems.Count; i += 1)
                    if (ComboItems[i].Key != null && ComboItems[i].Key.Equals(value))
                    {
                        this.SelectedIndex = i;
                        break;
                    }

            }
        }


        /// <summary>
        /// Setting this rewrites every display string in place, so an item with Id 7 and Title
        /// "Red" shows "(7) Red" when true and "Red" when false. Each ComboItems index must already
        /// exist in Items.
        /// </summary>
        public bool ShowId
        {
            get { return showid; }
            set
            {
                showid = value;
                int vv = SelectedIndex;

                for (int i = 0; i < ComboItems.Count; i += 1)
                {
                    if (showid)
                    {
                        Items[i] = "(" + ComboItems[i].Id.ToString()  + ") " + ComboItems[i].Title;
                    }
                    else
                    {
                        Items[i] = ComboItems[i].Title;
                    }
                }

            }
        }

        /// <summary>
        /// Items are appended in order, and each display string follows the ShowId setting at the
        /// time of the call.
        /// </summary>
        public void AddItems(List<ComboItem> items)
        {
            foreach (var c in items)
            {
                ComboItems.Add(c);
                if (showid)
                {

#pragma warning disable CS0219 // The variable 'usp' is assigned but its value is never used
                    int usp = Items.Add("(" + c.Id.ToString() + ") " + c.Title);
#pragma warning restore CS0219 // The variable 'usp' is assigned but its value is never used

                }
                else
                {
                    int usp = Items.Add(c.Title);
                }

            }



        }



        public void AddItem(ComboItem item)
        {


            ComboItems.Add(item);
            if (showid)
            {
                int usp = Items.Add("(" + item.Id.ToString() + ") " + item.Title);
            }
            else
            {
                Items.Add(item.Title);
            }


        }

        public void Clear()
        {

            ComboItems.Clear();
            Items.Clear();
        }

        public void SelectFirstItem()
        {


            if (ComboItems.Count > 0)
            {
                this.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Selects the first item whose Id is above zero, which passes over key-only items (Id 0).
        /// If there is none, the selection is left as it was.
        /// </summary>
        public void SelectFirstItemWithId()
        {


            if (ComboItems.Count > 0)
            {

                foreach (var a in ComboItems)
                {
                    if (a.Id > 0)
                    {
                        SelectedId = a.Id;
                        break;
                    }
                }

            }

        }

        /// <summary>
        /// Selects the last item by index. An empty list leaves the selection unchanged.
        /// </summary>
        public void SelectLastItem()
        {


            if (ComboItems.Count > 0)
            {
                this.SelectedIndex = ComboItems.Count - 1;
            }

        }





        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion


    }





    /// <summary>
    /// A plain record for one entry; an item built from a key and title gets Id 0, so id-based
    /// lookups of 0 can match several such items, and the first one wins.
    /// </summary>
    public class ComboItem
    {

        public string Title;
        public string Key;
        public long Id = 0;


        public ComboItem(long Id, string Title)
        {

            this.Id = Id;
            this.Title = Title;

        }

        public ComboItem(string Key, string Title)
        {
            this.Id = 0;
            this.Key = Key;
            this.Title = Title;

        }

        public ComboItem(long Id, string Key, string Title)
        {
            this.Id = 0;
            this.Id = Id;
            this.Key = Key;
            this.Title = Title;

        }
    }


}
