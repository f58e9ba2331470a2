/*
 * Shows the items offered to the optimisation run in a list dialog, where the user can block or
 * unblock rows, or rebuild the list. Assigning VendorItems fills the list, and each row's Tag
 * holds its WorkSheetItem, so the menu handlers change that item in place. A reload takes items
 * from MainForm.vm.Items and _StockItems, keeps those the engine has available that are not
 * blocked, and feeds the result back through VendorItems. Engine must be set before blocking or
 * reloading. MainForm and _StockItems must also be set before reloading.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using VelveRen;
using VelveRen.Utilities;
namespace OBNENOR
{
public class frmDefaultItems : frmBase
{
private const string Text0001 = "Load items ?";
public frmMain MainForm;
private OptimizeEngine _Engine;
private WorkSheets _MainStockItems;
/// <summary>
/// Stock source for a reload. Its items are added with Waste set to true, and it is passed by ref
/// into LoadItemsToCalculation.
/// </summary>
public WorkSheets _StockItems;
private WorkSheets _VendorItems;
private System.ComponentModel.IContainer components;
private ListView listViewDefaultItems;
private ColumnHeader columnHeaderItemNo;
private ColumnHeader columnHeaderDescription;
private ColumnHeader columnHeaderType;
private ColumnHeader columnHeaderLength;
private ColumnHeader columnHeaderWidth;
private ColumnHeader columnHeaderHeigth;
private Button buttonOk;
private Button buttonCancel;
private Button buttonFunctions;
private ColumnHeader columnHeaderMaterial;
private ContextMenuStrip cmsFunctions;
private ToolStripMenuItem signInForCalculationToolStripMenuItem;
private ToolStripMenuItem signOutFromCalculationToolStripMenuItem;
private ToolStripMenuItem loadAvailibleItemsToolStripMenuItem;
private ImageList imageList;
private ColumnHeader columnHeaderStructure;
private ContextMenuStrip contextMenuStrip1;
private ToolStripMenuItem selectAllToolStripMenuItem;
private ToolStripMenuItem invertSelectionToolStripMenuItem;
private ColumnHeader columnHeaderReusableMaterial;
private ColumnHeader columnHeaderQuantity;
public frmDefaultItems()
{
InitializeComponent();
// The resource manager must exist before VendorItems is assigned, because the setter looks up
// every type, structure and waste label through it.
rm = new ResourceManager("OBNENOR.OBNENORResource", GetType().Assembly);
TableCaption = rm.GetString("TBL_NAME_DEFAULTITEMS", culture);
// Layout errors here are swallowed, and the Load handler runs the same layout again.
try
{
this.reposControls();
}
catch (Exception)
{
}
new VelveRen.Utilities.KeyEventHelper(this, this.components);
}
public OptimizeEngine Engine
{
get { return _Engine; }
set { _Engine = value; }
}
public WorkSheets MainStockItems
{
get { return _MainStockItems; }
set { _MainStockItems = value; }
}
public WorkSheets VendorItems
{
get { return _VendorItems; }
// Rebuilds every row from scratch. The sub-items are added in the same order as the columns in
// InitializeComponent, so the two orders must change together.
set
{
_VendorItems = value;
listViewDefaultItems.Items.Clear();
foreach (WorkSheetItem item in VendorItems.Items)
{
ListViewItem listItem = new ListViewItem();
listItem.Text = rm.GetString(item.Type.ToString(), culture);
listItem.SubItems.Add(item.Length.ToString());
listItem.SubItems.Add(item.Width.ToString());
listItem.SubItems.Add(item.Heigth.ToString());
listItem.SubItems.Add(item.Material);
listItem.SubItems.Add(rm.GetString(item.Structure.ToString(), culture));
listItem.SubItems.Add(item.ItemNo);
// An empty or null description shows the TEXT1000 placeholder instead.
if (item.Description == "" | item.Description == null)
{
listItem.SubItems.Add(rm.GetString("TEXT1000", culture));
}
else
{
listItem.SubItems.Add(item.Description);
}
// The waste flag is shown by looking up its bool text, "True" or "False", as a resource key.
listItem.SubItems.Add(rm.GetString(item.Waste.ToString(), culture));
// A zero quantity adds no sub-item, so that cell stays blank.
if (item.Quantity != 0)
{
listItem.SubItems.Add(item.Quantity.ToString());
}
// Image 0 is the "Block" picture and 1 is the check picture, matching the key order set on
// imageList.
if (item.Bloked)
{
listItem.ImageIndex = 0;
}
else
{
listItem.ImageIndex = 1;
}
listItem.Tag = item;
if (!item.Waste)
{
listItem.Font = new Font(listItem.Font, FontStyle.Bold);
}
listViewDefaultItems.Items.Add(listItem);
}
}
}
/// <summary>
/// Letterboxes src into dest while keeping src's aspect ratio, over a fill of the form colour. For
/// example, a 200x100 source in a 100x100 target gives ratios 2 &gt; 1, so it is drawn 100x50 at
/// Y=25.
/// </summary>
private void scaleBitmap(Bitmap dest, Bitmap src)
{
Rectangle srcrc = new Rectangle();
Rectangle destrc = new Rectangle();
destrc.Width = dest.Width;
destrc.Height = dest.Height;
using (Graphics g = Graphics.FromImage(dest))
{
Brush B = new SolidBrush(this.BackColor);
g.FillRectangle(B, destrc);
srcrc.Width = src.Width;
srcrc.Height = src.Height;
float sc_src = (float)src.Width / (float)src.Height;
float sc_dest = (float)dest.Width / (float)dest.Height;
if (sc_src > sc_dest)
{
destrc.Width = dest.Width;
destrc.Height = (int)(dest.Width / sc_src);
destrc.X = 0;
destrc.Y = (dest.Height - destrc.Height) / 2;
}
else
{
destrc.Height = dest.Height;
destrc.Width = (int)(dest.Height * sc_src);
destrc.X = (dest.Width - destrc.Width) / 2;
destrc.Y = 0;
}
g.DrawImage(src, destrc, srcrc, GraphicsUnit.Pixel);
}
}
private void listViewDefaultItems_SelectedIndexChanged(object sender, System.EventArgs e)
{
if (listViewDefaultItems.Items.Count > 0)
{
if (listViewDefaultItems.SelectedIndices.Count > 0)
{
ListViewItem item = listViewDefaultItems.SelectedItems[0];
WorkSheetItem wk = (WorkSheetItem)item.Tag;
}
}
}
/// <summary>
/// Sets Bloked on every selected row's item and swaps its icon. The auto-update block flag is
/// raised only when at least one row was selected.
/// </summary>
public void SetSelection(bool selected)
{
if (listViewDefaultItems.Items.Count > 0)
{
if (listViewDefaultItems.SelectedIndices.Count > 0)
{
foreach (ListViewItem lv in listViewDefaultItems.SelectedItems)
{
WorkSheetItem wk = (WorkSheetItem)lv.Tag;
wk.Bloked = selected;
if (wk.Bloked)
{
lv.ImageIndex = 0;
}
else
{
lv.ImageIndex = 1;
}
}
_Engine.JobInfo.BlockAutoUpdateItems = true;
}
}
}
private void signInForCalculationToolStripMenuItem_Click(object sender, System.EventArgs e)
{
SetSelection(false);
}
private void signOutFromCalculationToolStripMenuItem_Click(object sender, System.EventArgs e)
{
SetSelection(true);
}
private void buttonFunctions_Click(object sender, System.EventArgs e)
{
// Opens the functions menu at the button's lower-left corner, in form coordinates.
cmsFunctions.Show(this, buttonFunctions.Left, buttonFunctions.Bottom);
}
/// <summary>
/// Adds a duplicate of each item whose material the engine reports as available and that is not
/// blocked, with Waste overridden. Only Panel and Beam select a part collection, so any other type
/// adds nothing.
/// </summary>
private void LoadItemsToCalculation(VelveRen.PartType type, bool waste, System.Collections.ObjectModel.ObservableCollection<WorkSheetItem> Items, ref WorkSheets vendoritems)
{
Elements checkelement;
foreach (WorkSheetItem wk in Items)
{
checkelement = null;
switch (type)
{
case VelveRen.PartType.Panel:
checkelement = _Engine.PanelParts;
break;
case VelveRen.PartType.Beam:
checkelement = _Engine.LengthParts;
break;
}
if (checkelement != null)
{
if (checkelement.Availible(wk.MaterialRef()) && wk.Bloked == false)
{
WorkSheetItem tmpwk = wk.Duplicate();
tmpwk.Waste = waste;
vendoritems.Add(tmpwk);
}
}
}
}
/// <summary>
/// Same filter as the overload above, but it reads from a WorkSheets instead of a bare collection.
/// </summary>
private void LoadItemsToCalculation(VelveRen.PartType type, bool waste, ref WorkSheets Items, ref WorkSheets vendoritems)
{
Elements checkelement;
foreach (WorkSheetItem wk in Items.Items)
{
checkelement = null;
switch (type)
{
case VelveRen.PartType.Panel:
checkelement = _Engine.PanelParts;
break;
case VelveRen.PartType.Beam:
checkelement = _Engine.LengthParts;
break;
}
if (checkelement != null)
{
if (checkelement.Availible(wk.MaterialRef()) && wk.Bloked == false)
{
WorkSheetItem tmpwk = wk.Duplicate();
tmpwk.Waste = waste;
vendoritems.Add(tmpwk);
}
}
}
}
private void loadAvailibleItemsToolStripMenuItem_Click(object sender, System.EventArgs e)
{
string question = rm.GetString("CONFIRM_RELOADITEMS", culture);
if (MessageBox.Show(question, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
{
// The order here sets the list order: panels, then beams. Within each, main items (not waste) come
// before stock items (waste).
WorkSheets Items = new WorkSheets();
LoadItemsToCalculation(PartType.Panel, false, MainForm.vm.Items, ref Items);
LoadItemsToCalculation(PartType.Panel, true, ref _StockItems, ref Items);
LoadItemsToCalculation(PartType.Beam, false, MainForm.vm.Items, ref Items);
LoadItemsToCalculation(PartType.Beam, true, ref _StockItems, ref Items);
// Going through the property setter repaints the list. Afterwards the block on automatic item
// updates is cleared.
VendorItems = Items;
_Engine.JobInfo.BlockAutoUpdateItems = false;
}
}
/// <summary>
/// Uses 12-pixel margins. The list fills the area above the buttons, which sit right-aligned on the
/// bottom: Functions, then Cancel, then Ok. With a 600x400 client and a 75x23 button, the list is
/// 576x341 and Functions lands at (513, 365).
/// </summary>
public override void reposControls()
{
Point location = new Point();
Size sz = new System.Drawing.Size();
location.X = 12;
location.Y = 12;
listViewDefaultItems.Location = location;
sz.Width = ClientSize.Width - 24;
sz.Height = ClientSize.Height - 24 - 12 - buttonFunctions.Height;
listViewDefaultItems.Size = sz;
location.X = this.ClientRectangle.Width - 12 - buttonFunctions.Width;
location.Y = this.ClientRectangle.Bottom - 12 - buttonFunctions.Height;
buttonFunctions.Location = location;
location.X = buttonFunctions.Left - 12 - buttonCancel.Width;
buttonCancel.Location = location;
location.X = buttonCancel.Left - 12 - buttonOk.Width;
buttonOk.Location = location;
}
private void selectAllToolStripMenuItem_Click(object sender, System.EventArgs e)
{
foreach (ListViewItem item in listViewDefaultItems.Items)
{
item.Selected = true;
}
// Gives the list focus again after the menu changed the selection.
listViewDefaultItems.Select();
}
private void invertSelectionToolStripMenuItem_Click(object sender, System.EventArgs e)
{
foreach (ListViewItem item in listViewDefaultItems.Items)
{
item.Selected = !item.Selected;
}
listViewDefaultItems.Select();
}
private void listViewDefaultItems_ColumnClick(object sender, ColumnClickEventArgs e)
{
}
/// <summary>
/// Runs the layout again once the form has its final client size.
/// </summary>
private void frmDefaultItems_Load(object sender, System.EventArgs e)
{
try
{
this.reposControls();
}
catch (Exception)
{
}
}
private void cmsFunctions_Opening(object sender, System.ComponentModel.CancelEventArgs e)
{
}
protected override void Dispose(bool disposing)
{
if (disposing && (components != null))
{
components.Dispose();
}
base.Dispose(disposing);
}
/// <summary>
/// Ok and Cancel carry DialogResult values, so either one closes the dialog when it is shown
/// modally.
/// </summary>
private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDefaultItems));
this.listViewDefaultItems = new ListView();
this.columnHeaderType = new ColumnHeader();
this.columnHeaderLength = new ColumnHeader();
this.columnHeaderWidth = new ColumnHeader();
this.columnHeaderHeigth = new ColumnHeader();
this.columnHeaderMaterial = new ColumnHeader();
this.columnHeaderStructure = new ColumnHeader();
this.columnHeaderItemNo = new ColumnHeader();
this.columnHeaderDescription = new ColumnHeader();
this.columnHeaderReusableMaterial = new ColumnHeader();
this.columnHeaderQuantity = new ColumnHeader();
this.contextMenuStrip1 = new ContextMenuStrip(this.components);
this.selectAllToolStripMenuItem = new ToolStripMenuItem();
this.invertSelectionToolStripMenuItem = new ToolStripMenuItem();
this.imageList = new ImageList(this.components);
this.buttonOk = new Button();
this.buttonCancel = new Button();
this.buttonFunctions = new Button();
this.cmsFunctions = new ContextMenuStrip(this.components);
this.signInForCalculationToolStripMenuItem = new ToolStripMenuItem();
this.signOutFromCalculationToolStripMenuItem = new ToolStripMenuItem();
this.loadAvailibleItemsToolStripMenuItem = new ToolStripMenuItem();
this.contextMenuStrip1.SuspendLayout();
this.cmsFunctions.SuspendLayout();
this.SuspendLayout();
// listViewDefaultItems
this.listViewDefaultItems.AccessibleDescription = null;
this.listViewDefaultItems.AccessibleName = null;
resources.ApplyResources(this.listViewDefaultItems, "listViewDefaultItems");
this.listViewDefaultItems.BackgroundImage = null;
this.listViewDefaultItems.Columns.AddRange(new ColumnHeader[] {
this.columnHeaderType,
this.columnHeaderLength,
this.columnHeaderWidth,
this.columnHeaderHeigth,
this.columnHeaderMaterial,
this.columnHeaderStructure,
this.columnHeaderItemNo,
this.columnHeaderDescription,
this.columnHeaderReusableMaterial,
this.columnHeaderQuantity});
this.listViewDefaultItems.ContextMenuStrip = this.contextMenuStrip1;
this.listViewDefaultItems.Font = null;
this.listViewDefaultItems.FullRowSelect = true;
this.listViewDefaultItems.Groups.AddRange(new ListViewGroup[] {
((ListViewGroup)(resources.GetObject("listViewDefaultItems.Groups"))),
((ListViewGroup)(resources.GetObject("listViewDefaultItems.Groups1")))});
this.listViewDefaultItems.Name = "listViewDefaultItems";
this.listViewDefaultItems.ShowGroups = false;
this.listViewDefaultItems.SmallImageList = this.imageList;
this.listViewDefaultItems.UseCompatibleStateImageBehavior = false;
this.listViewDefaultItems.View = View.Details;
this.listViewDefaultItems.SelectedIndexChanged += new System.EventHandler(this.listViewDefaultItems_SelectedIndexChanged);
this.listViewDefaultItems.ColumnClick += new ColumnClickEventHandler(this.listViewDefaultItems_ColumnClick);
// column headers
resources.ApplyResources(this.columnHeaderType, "columnHeaderType");
resources.ApplyResources(this.columnHeaderLength, "columnHeaderLength");
resources.ApplyResources(this.columnHeaderWidth, "columnHeaderWidth");
resources.ApplyResources(this.columnHeaderHeigth, "columnHeaderHeigth");
resources.ApplyResources(this.columnHeaderMaterial, "columnHeaderMaterial");
resources.ApplyResources(this.columnHeaderStructure, "columnHeaderStructure");
resources.ApplyResources(this.columnHeaderItemNo, "columnHeaderItemNo");
resources.ApplyResources(this.columnHeaderDescription, "columnHeaderDescription");
resources.ApplyResources(this.columnHeaderReusableMaterial, "columnHeaderReusableMaterial");
resources.ApplyResources(this.columnHeaderQuantity, "columnHeaderQuantity");
// contextMenuStrip1
this.contextMenuStrip1.AccessibleDescription = null;
this.contextMenuStrip1.AccessibleName = null;
resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
this.contextMenuStrip1.BackgroundImage = null;
this.contextMenuStrip1.Font = null;
this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
this.selectAllToolStripMenuItem,
this.invertSelectionToolStripMenuItem});
this.contextMenuStrip1.Name = "contextMenuStrip1";
// selectAllToolStripMenuItem
this.selectAllToolStripMenuItem.AccessibleDescription = null;
this.selectAllToolStripMenuItem.AccessibleName = null;
resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
this.selectAllToolStripMenuItem.BackgroundImage = null;
this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
this.selectAllToolStripMenuItem.ShortcutKeyDisplayString = null;
this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
// invertSelectionToolStripMenuItem
this.invertSelectionToolStripMenuItem.AccessibleDescription = null;
this.invertSelectionToolStripMenuItem.AccessibleName = null;
resources.ApplyResources(this.invertSelectionToolStripMenuItem, "invertSelectionToolStripMenuItem");
this.invertSelectionToolStripMenuItem.BackgroundImage = null;
this.invertSelectionToolStripMenuItem.Name = "invertSelectionToolStripMenuItem";
this.invertSelectionToolStripMenuItem.ShortcutKeyDisplayString = null;
this.invertSelectionToolStripMenuItem.Click += new System.EventHandler(this.invertSelectionToolStripMenuItem_Click);
// imageList
this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
this.imageList.TransparentColor = Color.Transparent;
this.imageList.Images.SetKeyName(0, "Block.bmp");
this.imageList.Images.SetKeyName(1, "Check Hot.bmp");
// buttonOk
this.buttonOk.AccessibleDescription = null;
this.buttonOk.AccessibleName = null;
resources.ApplyResources(this.buttonOk, "buttonOk");
this.buttonOk.BackgroundImage = null;
this.buttonOk.DialogResult = DialogResult.OK;
this.buttonOk.Font = null;
this.buttonOk.Name = "buttonOk";
this.buttonOk.UseVisualStyleBackColor = true;
// buttonCancel
this.buttonCancel.AccessibleDescription = null;
this.buttonCancel.AccessibleName = null;
resources.ApplyResources(this.buttonCancel, "buttonCancel");
this.buttonCancel.BackgroundImage = null;
this.buttonCancel.DialogResult = DialogResult.Cancel;
this.buttonCancel.Font = null;
this.buttonCancel.Name = "buttonCancel";
this.buttonCancel.UseVisualStyleBackColor = true;
// buttonFunctions
this.buttonFunctions.AccessibleDescription = null;
this.buttonFunctions.AccessibleName = null;
resources.ApplyResources(this.buttonFunctions, "buttonFunctions");
this.buttonFunctions.BackgroundImage = null;
this.buttonFunctions.Font = null;
this.buttonFunctions.Name = "buttonFunctions";
this.buttonFunctions.UseVisualStyleBackColor = true;
this.buttonFunctions.Click += new System.EventHandler(this.buttonFunctions_Click);
// cmsFunctions
this.cmsFunctions.AccessibleDescription = null;
this.cmsFunctions.AccessibleName = null;
resources.ApplyResources(this.cmsFunctions, "cmsFunctions");
this.cmsFunctions.BackgroundImage = null;
this.cmsFunctions.Font = null;
this.cmsFunctions.Items.AddRange(new ToolStripItem[] {
this.signInForCalculationToolStripMenuItem,
this.signOutFromCalculationToolStripMenuItem,
this.loadAvailibleItemsToolStripMenuItem});
this.cmsFunctions.Name = "cmsFunctions";
this.cmsFunctions.Opening += new System.ComponentModel.CancelEventHandler(this.cmsFunctions_Opening);
// signInForCalculationToolStripMenuItem
this.signInForCalculationToolStripMenuItem.AccessibleDescription = null;
this.signInForCalculationToolStripMenuItem.AccessibleName = null;
resources.ApplyResources(this.signInForCalculationToolStripMenuItem, "signInForCalculationToolStripMenuItem");
this.signInForCalculationToolStripMenuItem.BackgroundImage = null;
this.signInForCalculationToolStripMenuItem.Name = "signInForCalculationToolStripMenuItem";
this.signInForCalculationToolStripMenuItem.ShortcutKeyDisplayString = null;
this.signInForCalculationToolStripMenuItem.Click += new System.EventHandler(this.signInForCalculationToolStripMenuItem_Click);
// signOutFromCalculationToolStripMenuItem
this.signOutFromCalculationToolStripMenuItem.AccessibleDescription = null;
this.signOutFromCalculationToolStripMenuItem.AccessibleName = null;
resources.ApplyResources(this.signOutFromCalculationToolStripMenuItem, "signOutFromCalculationToolStripMenuItem");
this.signOutFromCalculationToolStripMenuItem.BackgroundImage = null;
this.signOutFromCalculationToolStripMenuItem.Name = "signOutFromCalculationToolStripMenuItem";
this.signOutFromCalculationToolStripMenuItem.ShortcutKeyDisplayString = null;
this.signOutFromCalculationToolStripMenuItem.Click += new System.EventHandler(this.signOutFromCalculationToolStripMenuItem_Click);
// loadAvailibleItemsToolStripMenuItem
this.loadAvailibleItemsToolStripMenuItem.AccessibleDescription = null;
this.loadAvailibleItemsToolStripMenuItem.AccessibleName = null;
resources.ApplyResources(this.loadAvailibleItemsToolStripMenuItem, "loadAvailibleItemsToolStripMenuItem");
this.loadAvailibleItemsToolStripMenuItem.BackgroundImage = null;
this.loadAvailibleItemsToolStripMenuItem.Name = "loadAvailibleItemsToolStripMenuItem";
this.loadAvailibleItemsToolStripMenuItem.ShortcutKeyDisplayString = null;
this.loadAvailibleItemsToolStripMenuItem.Click += new System.EventHandler(this.loadAvailibleItemsToolStripMenuItem_Click);
// frmDefaultItems
this.AccessibleDescription = null;
this.AccessibleName = null;
resources.ApplyResources(this, "$this");
this.AutoScaleMode = AutoScaleMode.Font;
this.BackgroundImage = null;
this.Controls.Add(this.listViewDefaultItems);
this.Controls.Add(this.buttonFunctions);
this.Controls.Add(this.buttonOk);
this.Controls.Add(this.buttonCancel);
this.Font = null;
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "frmDefaultItems";
this.Load += new System.EventHandler(this.frmDefaultItems_Load);
this.contextMenuStrip1.ResumeLayout(false);
this.cmsFunctions.ResumeLayout(false);
this.ResumeLayout(false);
}
}
}
