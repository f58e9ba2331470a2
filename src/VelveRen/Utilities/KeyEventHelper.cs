/*
 * Attaches keyboard and focus behavior to a form. Escape closes the form, and a Ctrl or Shift key
 * combination runs the first top-level ContextMenuStrip item in the form's component container
 * whose shortcut equals it. For frmBase forms, activation and closing move focus to any open
 * LookupForm, and closing is blocked while a lookup is open. The constructor first registers the
 * form's unsited context menus in the container, so the shortcut search can find them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace VelveRen.Utilities
{
    public class KeyEventHelper
    {
        private Form _CurrForm;
        private IContainer _Components;

        /// <summary>
        /// Reflection reads only the non-public instance fields declared on the form's own type,
        /// not those of base classes. A menu that already has a Site is skipped, and when
        /// components is null nothing is registered and the shortcut search is off.
        /// </summary>
        public KeyEventHelper(Form currform, System.ComponentModel.IContainer components)
        {
            _Components = components;
            _CurrForm = currform;
            // Mono's ContextMenuStrip(IContainer) does not add the menu to the container, so the
            // form's own context menus are added here for the shortcut search below.
            foreach (System.Reflection.FieldInfo field in currform.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
                if (components != null && field.GetValue(currform) is ContextMenuStrip && ((Component)field.GetValue(currform)).Site == null)
                    components.Add((Component)field.GetValue(currform));


            _CurrForm.KeyDown +=
                new KeyEventHandler(KeyDown);
            // The lookup handlers cast the form to frmBase, so they are attached only to forms of
            // that type.
            if (currform is OBNENOR.frmBase)
            {
                _CurrForm.FormClosing +=
                    new FormClosingEventHandler(FormClosing);
                _CurrForm.Activated += new EventHandler(Activated);
            }


        }
        private void Activated(object sender, EventArgs e)
        {
            OBNENOR.frmBase self = (OBNENOR.frmBase)_CurrForm;
            if (self.LookupForm != null)
            {
                if (self.LookupForm != null)
                    self.LookupForm.Activate();
            }
        }
        private void MouseEvent(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Closing is cancelled for as long as LookupForm is set; the lookup's own close handler,
        /// as in frmProjectList, clears the link so that the owner can close afterwards.
        /// </summary>
        private void FormClosing(object sender, FormClosingEventArgs e)
        {
            OBNENOR.frmBase self = (OBNENOR.frmBase)_CurrForm;

            if (self.LookupForm != null)
            {
                self.LookupForm.Activate();
                e.Cancel = true;
            }
        }

        private void KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (_CurrForm != null)
                {
                    try
                    {
                        // An exception thrown while closing is swallowed, and Escape is never
                        // passed on to the menu shortcuts.
                        _CurrForm.Close();
                    }
                    catch { }
                }
                return;
            }
            if (_Components == null) return;
            foreach (var component in _Components.Components)
            {
                if (component is ContextMenuStrip)
                {
                    ContextMenuStrip cms = component as ContextMenuStrip;
                    foreach (var item in cms.Items)
                    {
                        if (item is ToolStripMenuItem)
                        {
                            ToolStripMenuItem mnuItem = (ToolStripMenuItem)item;
                            // The pressed keys are rebuilt as modifier flags plus the key code;
                            // for example, Ctrl+S gives Keys.Control (131072) plus Keys.S (83),
                            // which is 131155, the value of a Ctrl+S ShortcutKeys. Alt is never
                            // added, so shortcuts that include Alt never match, and items inside
                            // submenus are not searched.
                            int intKeyType = 0;
                            if (e.Control)
                                intKeyType += (int)Keys.Control;
                            if (e.Shift)
                                intKeyType += (int)Keys.Shift;
                            intKeyType += (int)e.KeyCode;

                            int n = (int)mnuItem.ShortcutKeys;
                            if (n == intKeyType)
                            {
                                mnuItem.PerformClick();
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }

            }
        }

    }
}
