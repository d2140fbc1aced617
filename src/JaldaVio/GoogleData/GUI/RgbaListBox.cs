/*
 * Wraps a ListBox of Rgba items and exposes index-based add, get, remove and selection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace JaldaVio.GoogleData.GUI
{
    public partial class RgbaListBox : UserControl
    {

        private ListBox listBox_pick;
        private IContainer components = null;

        public RgbaListBox()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        const int TWEAK_FOR_SIZING_PROBLEM_WITH_LISTBOX = 2;

        public int SelectedIndex 
        { 
            get { return listBox_pick.SelectedIndex; }
            // Out-of-range values, including -1, are ignored, so the selection cannot be cleared
            // through this setter.
            set
            {
                if (value < 0)
                    return;
                else if (value >= listBox_pick.Items.Count)
                    return;
                
                listBox_pick.SelectedIndex = value;
            }
        }


        public Rgba SelectedItem
        {
            get
            {
                // Null when nothing is selected.
                return listBox_pick.SelectedItem as Rgba;
            }
        }

        public void AddItem(Rgba rgba)
        {
            listBox_pick.Items.Add(rgba);
        }
        
        public Rgba GetItem(int index)
        {
            // A direct cast, so an item that is not an Rgba throws InvalidCastException. A bad
            // index throws ArgumentOutOfRangeException.
            return (Rgba)listBox_pick.Items[index];
        }

        public void RemoveItem(int index)
        {
            listBox_pick.Items.RemoveAt(index);
        }

        public void RemoveAllItems()
        {
            listBox_pick.Items.Clear();
        }

        public int GetItemCount()
        {
            return listBox_pick.Items.Count;
        }
    }
}
