/*
 * Base window for record forms. Navigation, clipboard, delete, insert and column choice all act on
 * whichever grid or text box has focus, or on the form's own list. GetBindingSource picks the list
 * that navigation, delete and insert work on, and SourceTable takes priority when set. Keys and
 * the mouse wheel lead into the same virtual methods, so a derived form changes behavior by
 * overriding them. MDI children share their maximized or normal state through the parent's
 * childstate, which is read on load and written on close. A lookup closed with OK raises
 * OnLookupOK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace OBNENOR
{
    /// <summary>
    /// Derived forms set FormClass, the allow flags, SourceTable and rm/culture. The handlers wired
    /// in InitializeComponent then route keys, wheel, resize, activation and closing into the
    /// commands below.
    /// </summary>
    public class frmBase : Form
    {
        #region Variables

        /// <summary>
        /// Current culture
        /// </summary>
        public CultureInfo culture;

        /// <summary>
        /// Resourcmanager for the formtexts
        /// </summary>
        public ResourceManager rm;

        /// <summary>
        /// Binding source to where this form is bound
        /// </summary>
        public BindingSource SourceTable;

        /// <summary>
        /// Reference for looking up linked table (such as freight)
        /// </summary>
        public Form LookupForm;

        /// <summary>
        /// Reference to Owner form
        /// </summary>
        public frmBase OwnerForm;

        /// <summary>
        /// Reference to Main form
        /// </summary>
        public frmMain MainForm;

        /// <summary>
        /// Designer components
        /// </summary>
        private IContainer components = null;

        #endregion

        #region Events

        /// <summary>
        /// Called when the on looup return OK button was clicked
        /// </summary>
        public event LookupOK OnLookupOK;

        /// <summary>
        /// For lookup a set of code and descriptions
        /// </summary>
        public delegate void LookupOK();
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of the base form
        /// </summary>
        public frmBase()
        {
            // InitializeComponent runs first because it sets KeyPreview and wires the Load,
            // KeyDown, Resize, Activated and FormClosed handlers, so the form sees key presses
            // before the focused control does.
            InitializeComponent();
            // All three edit permissions start open and are narrowed after construction;
            // InsertNewRow and Delete read them on every call.
            _InsertAllowed = true;
            _ModifyAllowed = true;
            _DeleteAllowed = true;
            // Starts as the current thread culture and is passed to rm.GetString when Delete
            // builds its confirmation and caption text.
            culture = CultureInfo.CurrentCulture;
            // The wheel is mapped to record navigation through MWheel rather than to scrolling.
            MouseWheel += new MouseEventHandler(MWheel);
        }

        #endregion

        #region Caption
        /// <summary>
        /// Combined with _FormInfo by CalcCaption to form the window title.
        /// </summary>
        private string _FormCaption;

        /// <summary>
        /// Form caption
        /// </summary>
        public string FormCaption
        {
            get { return _FormCaption; }
            set
            {
                // The field is stored before CalcCaption runs because CalcCaption reads the field,
                // not the incoming value.
                _FormCaption = value;
                CalcCaption();
            }
        }

        /// <summary>
        /// Read by InsertNewRow; when false, InsertNewRow does nothing.
        /// </summary>
        private bool _InsertAllowed;

        /// <summary>
        /// Allow new rows?
        /// </summary>
        public bool InsertAllowed
        {
            get { return _InsertAllowed; }
            set { _InsertAllowed = value; }
        }

        private bool _ModifyAllowed;

        /// <summary>
        /// Allow modifications on existiing rows
        /// </summary>
        public bool ModifyAllowed
        {
            get { return _ModifyAllowed; }
            set { _ModifyAllowed = value; }
        }

        /// <summary>
        /// Read by Delete; when false, every delete request, including F4 in a window with no MDI
        /// parent, does nothing.
        /// </summary>
        private bool _DeleteAllowed;

        /// <summary>
        /// Allow deleting rows
        /// </summary>
        public bool DeleteAllowed
        {
            get { return _DeleteAllowed; }
            set { _DeleteAllowed = value; }
        }

        /// <summary>
        /// Fills the {0} slot of the delete confirmation on Lookup and Document forms.
        /// </summary>
        private string _TableCaption;

        /// <summary>
        /// Caption of the table whe are looking at
        /// </summary>
        public string TableCaption
        {
            get { return _TableCaption; }
            set { _TableCaption = value; }
        }

        /// <summary>
        /// Calculate the caption where we look at
        /// </summary>
        private void CalcCaption()
        {
            // Example: FormInfo "2/5" and FormCaption "Orders" give the title "2/5 - Orders". With
            // FormInfo null or empty, the title is just the caption. Both setters recompute the
            // title, so the order in which they are set does not matter.
            if (!string.IsNullOrEmpty(_FormInfo))
            {
                Text = _FormInfo + " - " + _FormCaption;
            }
            else
            {
                Text = _FormCaption;
            }
        }

        /// <summary>
        /// Extra text placed in front of the caption in the title bar.
        /// </summary>
        private string _FormInfo;

        /// <summary>
        /// Form information like pagenumbers
        /// </summary>
        public string FormInfo
        {
            get { return _FormInfo; }
            set 
            { 
                _FormInfo = value;
                CalcCaption();
            }
        }
        #endregion

        #region Variables
        /// <summary>
        /// Decides whether Enter closes the window with OK (Lookup only) and which text Delete puts
        /// into its confirmation message.
        /// </summary>
        private FormClass _FormClass;

        /// <summary>
        /// What type of form are we looking at
        /// </summary>
        public FormClass FormClass
        {
            get { return _FormClass; }
            set { _FormClass = value; }
        }
        #endregion

        #region Interface

        /// <summary>
        /// Opens an existing file for this file
        /// </summary>
        /// <param name="Filename"></param>
        /// <param name="newdoc"></param>
        public virtual void OpenFile(string Filename, bool newdoc)
        {
        }

        /// <summary>
        /// Saves an existing file for this file
        /// </summary>
        /// <param name="Filename"></param>
        public virtual void SaveFile(string Filename)
        {
        }

        /// <summary>
        /// Saves an existing file for this file
        /// </summary>
        public virtual void Save()
        {
        }

        /// <summary>
        /// Returns binding source to update
        /// </summary>
        /// <returns></returns>
        public BindingSource GetBindingSource()
        {
            // When SourceTable is set it always wins over the focused control, so navigation and
            // delete on such a form always move that list.
            if (SourceTable != null)
            {
                return SourceTable;
            }
            BindingSource src = null;
            // Without SourceTable, the list comes from the focused control: a grid bound directly
            // to a BindingSource, or a text box whose first data binding uses one. Any other
            // control type yields null, which every caller treats as nothing to do.
            if (ActiveControl is DataGridView)
            {
                DataGridView dg = (DataGridView)ActiveControl;
                if (dg.DataSource is BindingSource)
                {
                    src = (BindingSource)dg.DataSource;
                }
            }
            if (ActiveControl is TextBox)
            {
                TextBox tb = (TextBox)ActiveControl;
                if (tb.DataBindings.Count > 0 && tb.DataBindings[0].DataSource is BindingSource)
                {
                    src = (BindingSource)tb.DataBindings[0].DataSource;
                }
            }
            return src;
        }

        /// <summary>
        /// Go to first record
        /// </summary>
        public virtual void First()
        {
            // First, Last, Next and Prior share this pattern: they fetch the list fresh on each
            // call and are silent no-ops when it is null.
            BindingSource src = GetBindingSource();
            if (src != null)
            {
                src.MoveFirst();
            }
        }

        /// <summary>
        /// Go to last record
        /// </summary>
        public virtual void Last()
        {
            BindingSource src = GetBindingSource();
            if (src != null)
            {
                src.MoveLast();
            }
        }

        /// <summary>
        /// Go to next record
        /// </summary>
        public virtual void Next()
        {
            BindingSource src = GetBindingSource();
            if (src != null)
            {
                src.MoveNext();
            }
        }

        /// <summary>
        /// Go to previous record
        /// </summary>
        public virtual void Prior()
        {
            BindingSource src = GetBindingSource();
            if (src != null)
            {
                src.MovePrevious();
            }
        }

        /// <summary>
        /// Cut from the textbox
        /// </summary>
        public virtual void Cut()
        {
            // Only a focused text box takes part; with a grid or nothing focused, Cut does
            // nothing.
            if (ActiveControl != null)
            {
                if (ActiveControl is TextBox)
                {
                    TextBox t = (TextBox)ActiveControl;
                    t.Cut();
                }
            }
        }

        /// <summary>
        /// Copy the values
        /// </summary>
        public virtual void Copy()
        {
            if (ActiveControl != null)
            {
                if (ActiveControl is TextBox)
                {
                    TextBox t = (TextBox)ActiveControl;
                    t.Copy();
                }
                // A grid copy builds tab-separated text: one header line with every column's
                // HeaderText, then one line per selected bound row. Example with columns Code and
                // Name and one selected row holding "A" and null: "Code<TAB>Name", newline,
                // "A<TAB>", newline. Hidden columns are included because dg.Columns is walked in
                // full.
                if (ActiveControl is DataGridView)
                {
                    DataGridView dg = (DataGridView)ActiveControl;
                    if (dg.DataSource is BindingSource)
                    {
                        string cdata = "";
                        // If no whole rows are selected (for instance only single cells), cdata
                        // stays empty and an empty string is still put on the clipboard below.
                        if (dg.SelectedRows.Count > 0)
                        {
                            char TAB = (char)0x09;
                            int cnt = 0;
                            foreach (DataGridViewColumn dc in dg.Columns)
                            {
                                if (cnt > 0)
                                {
                                    cdata += TAB;
                                }
                                cdata += dc.HeaderText;
                                cnt++;
                            }
                            cdata += Environment.NewLine;
                                    
                            for (int i = 0; i < dg.SelectedRows.Count; i++)
                            {
                                cnt = 0;
                                DataGridViewRow row = dg.SelectedRows[i];
                                if (row != null)
                                {
                                    // Rows without a bound item, such as the new-row line, are
                                    // left out of the copied text.
                                    if (row.DataBoundItem != null)
                                    {
                                        foreach (DataGridViewColumn dc in dg.Columns)
                                        {
                                            if (cnt > 0)
                                            {
                                                cdata += TAB;
                                            }
                                            // A null cell adds nothing between the tabs, so the
                                            // remaining values stay under their headers.
                                            if (row.Cells[dc.Index].Value != null)
                                            {
                                                cdata += row.Cells[dc.Index].Value.ToString();
                                            }
                                            cnt++;
                                        }
                                        cdata += Environment.NewLine;
                                    }
                                }
                            }
                        }
                        Clipboard.SetDataObject(cdata);
                    }
                }
            }
        }

        /// <summary>
        /// Copy the values from previous row
        /// </summary>
        public virtual void CopyPrevious()
        {
            if (ActiveControl != null)
            {
                if (ActiveControl is DataGridView)
                {
                    DataGridView dg = (DataGridView)ActiveControl;
                    // A read-only grid is left untouched.
                    if (dg.ReadOnly == true)
                    {
                        return;
                    }
                    DataGridViewCell cell = dg.CurrentCell;
                    DataGridViewRow cr = dg.CurrentRow;
                    // The first row has nothing above it, so RowIndex must be at least 1 before
                    // the cell above is read.
                    if (cell != null && cell.RowIndex > 0)
                    {
                        // An InvalidOperationException from reading or writing the cells is
                        // swallowed, so the command simply has no effect.
                        try
                        {
                            DataGridViewCell c2 = dg[cell.ColumnIndex, cell.RowIndex - 1];
                            // Nothing is written when the current row is the new-row line. A null
                            // value above becomes an empty string rather than null.
                            if (!cr.IsNewRow)
                            {
                                if (c2.Value == null)
                                {
                                    cell.Value = "";
                                }
                                else
                                {
                                    cell.Value = c2.Value;
                                }
                            }
                        }
                        catch (InvalidOperationException)
                        {
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Updates gridview from clipboard
        /// </summary>
        public virtual void PastGridData()
        {
        }

        /// <summary>
        /// Paste into the textbox
        /// </summary>
        public virtual void Past()
        {
            if (ActiveControl != null)
            {
                if (ActiveControl is TextBox)
                {
                    TextBox t = (TextBox)ActiveControl;
                    t.Paste();
                }
                if (ActiveControl is DataGridView)
                {
                    // Grid pasting is handed to PastGridData, which is empty and virtual here, so
                    // a grid paste only does something through an override.
                    PastGridData();
                }
            }
        }

        /// <summary>
        /// Select all in the control
        /// </summary>
        public virtual void SelectAll()
        {
            if (ActiveControl != null)
            {
                if (ActiveControl is TextBox)
                {
                    TextBox t = (TextBox)ActiveControl;
                    t.SelectAll();
                }
                // Copy and Delete both read dg.SelectedRows, so a full-row selection made here
                // feeds both of them.
                if (ActiveControl is DataGridView)
                {
                    DataGridView dg = (DataGridView)ActiveControl;
                    dg.SelectAll();
                }
            }
        }

        /// <summary>
        /// Clear the textbox
        /// </summary>
        public virtual void Clear()
        {
            if (ActiveControl != null)
            {
                // Only a focused text box is cleared; grids are not affected.
                if (ActiveControl is TextBox)
                {
                    TextBox t = (TextBox)ActiveControl;
                    t.Clear();
                }
            }
        }

        /// <summary>
        /// Deletes the current record
        /// </summary>
        public virtual void Delete()
        {
            // F4 in a window with no MDI parent also arrives here, so this flag governs both
            // routes.
            if (DeleteAllowed == true)
            {
                BindingSource src = GetBindingSource();
                if (src != null)
                {
                    // With no resource manager there is no confirmation: the else branch removes
                    // the current record straight away.
                    if (rm != null)
                    {
                        // MSGDLG_Delete is used as a format string whose {0} is filled according
                        // to FormClass. For any FormClass other than Lookup, Document or Details,
                        // it is shown as fetched.
                        string msg = rm.GetString("MSGDLG_Delete", culture);

                        if (FormClass == FormClass.Lookup)
                        {
                            msg = string.Format(msg, _TableCaption);
                        }
                        if (FormClass == FormClass.Document)
                        {
                            msg = string.Format(msg, _TableCaption);
                        }
                        if (FormClass == FormClass.Details)
                        {
                            if (ActiveControl is DataGridView)
                            {
                                // On a Details form with a grid focused, a literal suffix is
                                // appended to the form caption to speak of rows; with any other
                                // control focused, the caption alone is used.
                                msg = string.Format(msg, _FormCaption + "regel(s)");
                            }
                            else
                            {
                                msg = string.Format(msg, _FormCaption);
                            }
                        }

                        string caption = rm.GetString("DLG_CAPTION", culture);
                        // Nothing is deleted unless the user answers OK.
                        if (MessageBox.Show(msg, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                        {
                            // When grid rows are selected, every selected bound item is removed
                            // from the grid's own list and the current record is not removed as
                            // well. Otherwise only the current record goes.
                            bool docurrnet = true;
                            if (ActiveControl is DataGridView)
                            {
                                DataGridView dg = (DataGridView)ActiveControl;
                                if (dg.DataSource is BindingSource)
                                {
                                    if (dg.SelectedRows.Count > 0)
                                    {
                                        // Items are removed from the grid's own BindingSource,
                                        // which can differ from src when SourceTable is set.
                                        foreach (DataGridViewRow dc in dg.SelectedRows)
                                        {
                                            ((BindingSource)dg.DataSource).Remove(dc.DataBoundItem);
                                        }
                                        docurrnet = false;
                                    }
                                }
                            }
                            if (docurrnet == true)
                            {
                                try
                                {
                                    // Any exception from RemoveCurrent, such as removing from an
                                    // empty list, is swallowed.
                                    src.RemoveCurrent();
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // Same silent removal as above, used when rm is null and no question
                            // was asked.
                            src.RemoveCurrent();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undo the active textbox
        /// </summary>
        public virtual void Undo()
        {
            if (ActiveControl != null)
            {
                if (ActiveControl is TextBox)
                {
                    TextBox t = (TextBox)ActiveControl;
                    t.Undo();
                }
            }
        }


        /// <summary>
        /// Redo the active textbox
        /// </summary>
        public virtual void Redo()
        {
        }

        /// <summary>
        /// Insert a new row
        /// </summary>
        public virtual void InsertNewRow()
        {
            // The row goes into the focused grid's list, else into the form's binding source.
            if (InsertAllowed)
            {
                DataGridView dg = ActiveControl as DataGridView;
                BindingSource src = dg != null && dg.DataSource is BindingSource ? (BindingSource)dg.DataSource : GetBindingSource();
                if (src != null)
                {
                    // AddNew adds an item to the list and moves the position to it.
                    src.AddNew();
                }
            }
        }


        /// <summary>
        /// Reposition controls.
        /// Executed also after resize
        /// </summary>
        public virtual void reposControls()
        {
        }

        /// <summary>
        /// Show the column configuration for the datagridview control (if there is one visible)
        /// </summary>
        public void ShowColumnSelection()
        {
            // Only a focused grid can be configured; otherwise nothing is shown.
            if (this.ActiveControl is DataGridView)
            {
                DataGridView dg = (DataGridView)this.ActiveControl;
                if (dg != null)
                {
                    // Each column becomes a checkable list item: Tag holds the column object,
                    // Checked mirrors Visible, the first text stays blank and the header goes into
                    // the sub-item.
                    frmColumnSelect f = new frmColumnSelect();
                    foreach (DataGridViewColumn column in dg.Columns)
                    {
                        ListViewItem lvi = new ListViewItem();
                        lvi.Tag = column;
                        lvi.Checked = column.Visible;
                        lvi.Text = "";
                        lvi.SubItems.Add(column.HeaderText);
                        f.listView1.Items.Add(lvi);
                    }

                    // Visibility changes only on OK; Cancel leaves every column as it was. Because
                    // the Tag holds the column itself, the loop finds each column without matching
                    // headers, so duplicate header texts cause no mix-up.
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        foreach (ListViewItem lvi in f.listView1.Items)
                        {
                            DataGridViewColumn column = (DataGridViewColumn)lvi.Tag;
                            column.Visible = lvi.Checked;
                        }
                    }
                }
            }
        }
        #endregion

        #region Event Handlers
        private void frmBase_Load(object sender, EventArgs e)
        {
            // A window without an MDI parent skips this. Only sizable children take the maximized
            // or normal state that frmBase_FormClosed last stored in main.childstate.
            frmMain main = (frmMain)this.MdiParent;
            if (main != null)
            {
                if (FormBorderStyle == FormBorderStyle.Sizable)
                WindowState = main.childstate;
            }
            // Mono's DataGridView throws when a row is typed into its new-row line, so there rows
            // are added with InsertNewRow (F3) instead.
            if (Type.GetType("Mono.Runtime") != null)
            {
                NoNewRowLine(this);
            }
        }

        private static void NoNewRowLine(Control parent)
        {
            // Walks the control tree depth first, so grids inside panels, tab pages or split
            // containers are reached as well.
            foreach (Control c in parent.Controls)
            {
                if (c is DataGridView)
                {
                    ((DataGridView)c).AllowUserToAddRows = false;
                }
                NoNewRowLine(c);
            }
        }

        /// <summary>
        /// Enables scrollwheel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MWheel(object sender, MouseEventArgs e)
        {
            // A positive Delta (wheel turned away from the user) moves to the previous record; any
            // other Delta, zero included, moves to the next.
            if (e.Delta > 0)
            {
                Prior();
            }
            else
            {
                Next();
            }
        }

        /// <summary>
        /// Key has been pressed down in the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBase_KeyDown(object sender, KeyEventArgs e)
        {
            // F4 deletes only in windows without an MDI parent; inside the MDI frame this handler
            // leaves the key alone.
            if (MdiParent == null)
            {
                // no mdi parent so modeless form window
                switch (e.KeyCode)
                {
                    case Keys.F4:
                        {
                            Delete();
                            e.Handled = true;
                            break;
                        }
                }
            }
            // Enter on a Lookup form closes it with OK, which leads to OnLookupOK in
            // frmBase_FormClosed.
            if (e.KeyCode == Keys.Enter)
            {
                if (FormClass == FormClass.Lookup)
                {
                    // arrived on lookup window and pressed return
                    CloseLookUpOk();
                }
            }
            // Page keys and Ctrl+Home/End are marked handled; plain Home and End are not touched
            // and stay with the focused control.
            if (e.KeyCode == Keys.PageDown)
            {
                Next();
                e.Handled = true;
            }
            if (e.KeyCode == Keys.PageUp)
            {
                Prior();
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Home)
            {
                if (e.Control == true)
                {
                    First();
                    e.Handled = true;
                }
            }
            if (e.KeyCode == Keys.End)
            {
                if (e.Control == true)
                {
                    Last();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Form has been closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            // OnLookupOK fires only for an OK result, as set by CloseLookUpOk; a window closed any
            // other way does not raise it.
            if (DialogResult == DialogResult.OK)
            {
                if (OnLookupOK != null)
                {
                    OnLookupOK();
                }
            }

            frmMain main = (frmMain)this.MdiParent;
            // this can be null from designer
            if (main != null)
            {
                // save the maximized or normal state
                main.childstate = WindowState;
            }
        }

        /// <summary>
        /// Form has been scrolled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBase_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Close by LookupOK
        /// </summary>
        public void CloseLookUpOk()
        {
            // DialogResult is set before Close because frmBase_FormClosed reads it to decide
            // whether to raise OnLookupOK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Close by Cancel
        /// </summary>
        public void CloseLookUpCancel()
        {
            // A Cancel result makes frmBase_FormClosed skip OnLookupOK.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmBase_MouseCaptureChanged(object sender, EventArgs e)
        {
        }

        private void frmBase_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Form is resized
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBase_Resize(object sender, EventArgs e)
        {
            // reposControls is virtual and empty here; any exception from an override is
            // swallowed, so a layout failure never stops the resize.
            try
            {
                reposControls();
            }
            catch (Exception)
            {
                // this crashes at designtime
            }
        }

        /// <summary>
        /// Form gets active
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBase_Activated(object sender, EventArgs e)
        {
            if (SourceTable != null)
            {
                // Passing true also resets metadata, so every control bound to SourceTable rereads
                // it each time the window is activated.
                SourceTable.ResetBindings(true);
            }
            if (MainForm != null)
            {
                // Registers this window as the main form's active one; windows with no MainForm
                // set are not tracked.
                MainForm.CurrActiveForm = this;
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, before the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBase));
            this.SuspendLayout();
            // 
            // frmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 268);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmBase";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBase_FormClosed);
            this.Resize += new System.EventHandler(this.frmBase_Resize);
            this.Activated += new System.EventHandler(this.frmBase_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBase_KeyDown);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.frmBase_Scroll);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmBase_MouseDown);
            this.Load += new System.EventHandler(this.frmBase_Load);
            this.MouseCaptureChanged += new System.EventHandler(this.frmBase_MouseCaptureChanged);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
