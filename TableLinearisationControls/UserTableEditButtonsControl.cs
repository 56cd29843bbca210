using System;
using System.Windows.Forms;

namespace TableLinearisationControls
{
    public partial class UserTableEditButtonsControl : UserControl
    {
        /// <summary>
        /// Toolbar of table actions. Each public event and property forwards straight to one
        /// button, so the control keeps no state of its own.
        /// </summary>
        public UserTableEditButtonsControl()
        {
            InitializeComponent();

            // Tags are set here, after InitializeComponent, because the designer code assigns an
            // empty Tag to every button. Moving these lines before that call would leave every Tag
            // empty. Each Tag holds a localised description of the button's action, taken from the
            // resources.
            this.btnReadFromDevice.Tag = Properties.Resources.ReadingTableFromDevice;
            this.btnWriteTeDevice.Tag = Properties.Resources.WritingTableToDevice;
            this.btnNew.Tag = Properties.Resources.OpeningNewTable;
            this.btnOpen.Tag = Properties.Resources.ReadingContentOfTableFromFile;
            this.btnSave.Tag = Properties.Resources.SavingContentOfTableToFile;
            this.btnInsert.Tag = Properties.Resources.InsertingItemAtClickedPosition;
            this.btnRemove.Tag = Properties.Resources.RemovingItemAtClickedPosition;
            this.btnSort.Tag = Properties.Resources.SortingContentOfTable;
        }

        #region events of buttons

        /// <summary>
        /// Gets or sets the <see cref="EventHandler"/> for btnReadFromDevice
        /// </summary>
        public event EventHandler ButtonReadFromDeviceClicked
        {
            // Subscriptions pass through to the button's Click event, so handlers receive the
            // Button as sender, not this control. Removing a handler needs the same delegate that
            // was added. The other button events below work the same way.
            add { this.btnReadFromDevice.Click += value; }
            remove { this.btnReadFromDevice.Click -= value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="EventHandler"/> for btnWriteTeDevice
        /// </summary>
        public event EventHandler ButtonWriteToDeviceClicked
        {
            add { this.btnWriteTeDevice.Click += value; }
            remove { this.btnWriteTeDevice.Click -= value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="EventHandler"/> for btnNew
        /// </summary>
        public event EventHandler ButtonNewClicked
        {
            add { this.btnNew.Click += value; }
            remove { this.btnNew.Click -= value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="EventHandler"/> for btnOpen
        /// </summary>
        public event EventHandler ButtonOpenClicked
        {
            add { this.btnOpen.Click += value; }
            remove { this.btnOpen.Click -= value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="EventHandler"/> for btnSave
        /// </summary>
        public event EventHandler ButtonSaveClicked
        {
            add { this.btnSave.Click += value; }
            remove { this.btnSave.Click -= value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="EventHandler"/> for btnInsert
        /// </summary>
        public event EventHandler ButtonInsertClicked
        {
            add { this.btnInsert.Click += value; }
            remove { this.btnInsert.Click -= value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="EventHandler"/> for btnRemove
        /// </summary>
        public event EventHandler ButtonRemoveClicked
        {
            add { this.btnRemove.Click += value; }
            remove { this.btnRemove.Click -= value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="EventHandler"/> for btnSort
        /// </summary>
        public event EventHandler ButtonSortClicked
        {
            add { this.btnSort.Click += value; }
            remove { this.btnSort.Click -= value; }
        }

        #endregion

        #region button control

        /// <summary>
        /// Gets or sets a disability or able of btnInsert.
        /// </summary>
        public bool InsertButtonEnabled
        {
            // Disabling only greys the button out. It keeps its place in the layout, but a
            // disabled button does not raise Click from user input.
            get { return this.btnInsert.Enabled; }
            set { this.btnInsert.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a disability or able of btnRemove.
        /// </summary>
        public bool RemoveButtonEnabled
        {
            get { return this.btnRemove.Enabled; }
            set { this.btnRemove.Enabled = value; }
        }

        #endregion

        #region Visible

        /// <summary>
        /// Gets or sets a value if btnNew is visible.
        /// </summary>
        [System.ComponentModel.Category("Menu")]
        public bool NewButtonVisible
        {
            // The buttons sit in a FlowLayoutPanel, so a hidden button takes no space and the
            // buttons after it move up to close the gap. The getter returns Control.Visible, which
            // is false while this control or its parent is not shown, even after true was set.
            get { return this.btnNew.Visible; }
            set { this.btnNew.Visible = value; }
        }

        
        /// <summary>
        /// Gets or sets a value if btnOpen is visible.
        /// </summary>
        [System.ComponentModel.Category("Menu")]
        public bool OpenButtonVisible
        {
            get { return this.btnOpen.Visible; }
            set { this.btnOpen.Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value if btnSave is visible.
        /// </summary>
        [System.ComponentModel.Category("Menu")]
        public bool SaveButtonVisible
        {
            get { return this.btnSave.Visible; }
            set { this.btnSave.Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value if btnInsert is visible.
        /// </summary>
        [System.ComponentModel.Category("Menu")]
        public bool InsertButtonVisible
        {
            get { return this.btnInsert.Visible; }
            set { this.btnInsert.Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value if btnRemove is visible.
        /// </summary>
        [System.ComponentModel.Category("Menu")]
        public bool RemoveButtonVisible
        {
            get { return this.btnRemove.Visible; }
            set { this.btnRemove.Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value if btnSort is visible.
        /// </summary>
        [System.ComponentModel.Category("Menu")]
        public bool SortButtonVisible
        {
            get { return this.btnSort.Visible; }
            set { this.btnSort.Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value if btnReadFromDevice is visible.
        /// </summary>
        [System.ComponentModel.Category("Menu")]
        public bool ReadFromDeviceButtonVisible
        {
            // The same applies to the device buttons, which come first in the flow order, so
            // hiding them moves every other button forward.
            get { return this.btnReadFromDevice.Visible; }
            set { this.btnReadFromDevice.Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value if btnWriteTeDevice is visible.
        /// </summary>
        [System.ComponentModel.Category("Menu")]
        public bool WriteToDeviceButtonVisible
        {
            get { return this.btnWriteTeDevice.Visible; }
            set { this.btnWriteTeDevice.Visible = value; }
        }

        #endregion
    }
}
