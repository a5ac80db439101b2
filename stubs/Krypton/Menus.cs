// Stands in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit): its collections, the check
// set, the context menu (shown as a Windows Forms menu) and the message box.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class TypedCollection<T> : Collection<T>
    {
        public new int Add(T item)
        {
            base.Add(item);
            return Count - 1;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                base.Add(item);
            }
        }
    }

    public class KryptonCheckSet : Component, ISupportInitialize
    {
        private KryptonCheckButton checkedButton;

        public KryptonCheckSet()
        {
            CheckButtons = new KryptonCheckButtonCollection(this);
        }

        public KryptonCheckSet(IContainer container) : this()
        {
            container.Add(this);
        }

        public KryptonCheckButtonCollection CheckButtons { get; }
        public KryptonCheckButtonCollection Buttons => CheckButtons;
        public void BeginInit() { }
        public void EndInit() { }

        public KryptonCheckButton CheckedButton
        {
            get => checkedButton;
            set
            {
                if (value != null)
                {
                    value.Checked = true;
                }
                else if (checkedButton != null)
                {
                    checkedButton.Checked = false;
                }
            }
        }

        public int CheckedIndex
        {
            get => CheckButtons.IndexOf(checkedButton);
            set => CheckedButton = value >= 0 ? CheckButtons[value] : null;
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            KryptonCheckButton button = (KryptonCheckButton)sender;
            if (button.Checked)
            {
                KryptonCheckButton old = checkedButton;
                checkedButton = button;
                if (old != null && old != button)
                {
                    old.Checked = false;
                }
            }
            else if (button == checkedButton)
            {
                checkedButton = null;
            }
        }

        public class KryptonCheckButtonCollection : TypedCollection<KryptonCheckButton>
        {
            private readonly KryptonCheckSet owner;

            internal KryptonCheckButtonCollection(KryptonCheckSet owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, KryptonCheckButton item)
            {
                base.InsertItem(index, item);
                item.InSet = owner;
                item.CheckedChanged += owner.OnCheckedChanged;
                if (item.Checked)
                {
                    owner.OnCheckedChanged(item, EventArgs.Empty);
                }
            }

            protected override void RemoveItem(int index)
            {
                Leave(this[index]);
                base.RemoveItem(index);
            }

            protected override void ClearItems()
            {
                foreach (KryptonCheckButton item in this)
                {
                    Leave(item);
                }
                base.ClearItems();
            }

            private void Leave(KryptonCheckButton item)
            {
                item.InSet = null;
                item.CheckedChanged -= owner.OnCheckedChanged;
                if (owner.checkedButton == item)
                {
                    owner.checkedButton = null;
                }
            }
        }
    }

    public abstract class KryptonContextMenuItemBase : Component
    {
        public object Tag { get; set; }
    }

    public class KryptonContextMenuCollection : TypedCollection<KryptonContextMenuItemBase>
    {
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public event EventHandler Click;

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
    }

    public class KryptonContextMenu : Component
    {
        private readonly ContextMenuStrip strip = new ContextMenuStrip();

        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public PaletteMode PaletteMode { get; set; }

        public bool Show(object caller, Point screenPoint)
        {
            strip.Items.Clear();
            Fill(Items);
            strip.Show(screenPoint);
            return true;
        }

        private void Fill(KryptonContextMenuCollection items)
        {
            foreach (KryptonContextMenuItemBase item in items)
            {
                if (item is KryptonContextMenuItems group)
                {
                    if (strip.Items.Count > 0)
                    {
                        strip.Items.Add(new ToolStripSeparator());
                    }
                    Fill(group.Items);
                }
                else if (item is KryptonContextMenuItem menu)
                {
                    strip.Items.Add(menu.Text, menu.Image, delegate { menu.PerformClick(); });
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                strip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }
    }
}
