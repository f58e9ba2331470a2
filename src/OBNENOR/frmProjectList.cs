/*
 * Shows a read-only grid of projects bound to projectsBindingSource, whose designer source is a
 * new Projects object, as a lookup that can insert, delete or modify nothing. The constructor
 * restores the saved window geometry, lays out the controls and attaches a KeyEventHelper, so
 * Escape closes the form and context-menu shortcuts fire. OK, Cancel and a double-click on the
 * grid close it through the base lookup methods. The project button opens a menu whose card item
 * opens a project card on the same data and row. On close, the geometry is saved and the owner's
 * LookupForm link is cleared.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace OBNENOR
{
    public partial class frmProjectList : OBNENOR.frmBase
    {
        public frmProjectList()
        {
            InitializeComponent();
            FormClass = FormClass.Lookup;
            DeleteAllowed = false;
            InsertAllowed = false;
            ModifyAllowed = false;
            SourceTable = projectsBindingSource;
            // The title is read from the OBNENORResource resources in this assembly, using the
            // culture held by the base form.
            rm = new System.Resources.ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
            this.Text = rm.GetString("FRM_NAME_PROJECTLIST", culture);
            // The saved location and size are applied only while the window state is Normal, so a
            // maximized or minimized start keeps its own bounds.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.Location = Properties.Settings.Default.frmProjectListLocation;
                this.Size = Properties.Settings.Default.frmProjectListSize;
            }
            // Layout runs here and again on Load, and any exception it throws is ignored, so a
            // layout failure does not stop the form from opening.
            try
            {
                reposControls();
            }
            catch (Exception) { }
            // The helper is not stored in a field; it stays alive through the event handlers it
            // attaches to this form.
            new VelveRen.Utilities.KeyEventHelper(this, this.components);
            dataGridView.Select();

        }

        private void frmProjects_Load(object sender, EventArgs e)
        {
            btnOK.Visible = (this.FormClass == FormClass.Lookup);
            btnCancel.Visible = (this.FormClass == FormClass.Lookup);
            try
            {
                reposControls();
            }
            catch (Exception) { }
        }
        #region reposControls
        /// <summary>
        /// Uses a 12-pixel margin throughout; for example, with a 600x400 client area and 75x23
        /// buttons, the grid sits at (12,12) and is 576x341, btnProject is at (513,365), btnCancel
        /// at (426,365) and btnOK at (339,365), reading right to left.
        /// </summary>
        public override void reposControls()
        {
            Point p = new Point();
            Size s = new Size();
            p.X = 12;
            p.Y = 12;
            dataGridView.Location = p;
            s.Width = this.ClientSize.Width - (12 * 2);
            s.Height = this.ClientSize.Height - 12 - 12 - 12 - btnProject.Height;
            dataGridView.Size = s;
            Rectangle r = this.ClientRectangle;
            p.X = r.Width - 12 - btnProject.Width;
            p.Y = this.ClientRectangle.Bottom - 12 - btnProject.Height;
            btnProject.Location = p;

            p.X = btnProject.Left - 12 - btnCancel.Width;
            p.Y = btnProject.Top;

            btnCancel.Location = p;
            p.X = btnCancel.Left - 12 - btnOK.Width;
            p.Y = btnCancel.Top;
            btnOK.Location = p;

        }
        #endregion reposControls
        private void frmProjects_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.frmProjectListLocation = this.Location;
                Properties.Settings.Default.frmProjectListSize = this.Size;
            }
            // Settings are saved on every close, but the geometry in them is updated only from a
            // Normal window.
            Properties.Settings.Default.Save();
            // The owner's link is cleared only if it still points at this form, and the owner is
            // then reactivated.
            if (OwnerForm != null)
                if (OwnerForm.LookupForm == this)
                {
                    OwnerForm.LookupForm = null;
                    OwnerForm.Activate();
                }
        }

        private void btnProject_Click(object sender, EventArgs e)
        {
            cmsProject.Show(this, btnProject.Left, btnProject.Bottom);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CloseLookUpOk();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseLookUpCancel();
        }

        private void itmCard_Click(object sender, EventArgs e)
        {
            frmProjectCard child = new frmProjectCard();
            child.MdiParent = this.MdiParent;
            child.MainForm = MainForm;
            // The card gets the same data source object and the current position, so it opens on
            // the selected row of the same Projects.
            child.projectsBindingSource.DataSource = projectsBindingSource.DataSource;
            child.projectsBindingSource.Position = projectsBindingSource.Position;

            child.Show();
        }

        private void dataGridView_DoubleClick(object sender, EventArgs e)
        {
            // Closed once the grid has handled the click: closed within it, Mono's grid goes on
            // with the disposed form.
            BeginInvoke(new MethodInvoker(CloseLookUpOk));
        }

        private void frmProjectList_Activated(object sender, EventArgs e)
        {

        }

    }
}
