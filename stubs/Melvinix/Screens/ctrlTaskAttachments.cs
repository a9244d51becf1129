// Stand-in for the host program's MelvinixTasksN.ctrlTaskAttachments: lists, adds, opens and removes a record's files.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using MelvinixTasksN.Data;

namespace MelvinixTasksN
{
    /// <summary>
    /// ShowNew holds picked files in memory (pending) until the record exists and SavePending stores
    /// them; ShowHost lists and edits a saved record's files through its IAttachmentHost.
    /// </summary>
    public class ctrlTaskAttachments : UserControl
    {
        private class Pending
        {
            public string Name;
            public byte[] Data;
        }

        private readonly List<Pending> _pending = new List<Pending>();
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly Label _caption = new Label { Dock = DockStyle.Top, Height = 22, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly Button _add, _open, _remove;
        private IAttachmentHost _host;
        private string _user = "";
        private bool _canOpen = true, _canEdit = true;
        private string _recordName = "record";

        public ctrlTaskAttachments()
        {
            _list.Columns.Add("File", 320);
            _list.Columns.Add("Size", 90, HorizontalAlignment.Right);
            _list.Columns.Add("Added by", 120);
            _list.Columns.Add("Added", 140);
            _list.DoubleClick += (s, e) => OpenSelected();
            _list.SelectedIndexChanged += (s, e) => ShowButtons();
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            _add = MelvinixCore.ScreenUi.Button(bar, "Add files...", (s, e) => AddFromFileDialog());
            _open = MelvinixCore.ScreenUi.Button(bar, "Open", (s, e) => OpenSelected());
            _remove = MelvinixCore.ScreenUi.Button(bar, "Remove", (s, e) => RemoveSelected());
            Controls.Add(_list);
            Controls.Add(_caption);
            Controls.Add(bar);
            ShowCaption();
        }

        /// <summary>The word for the record in captions, e.g. "jobcard".</summary>
        public string RecordName
        {
            get { return _recordName; }
            set { _recordName = string.IsNullOrWhiteSpace(value) ? "record" : value.Trim(); ShowCaption(); }
        }

        /// <summary>Files waiting to be stored by SavePending.</summary>
        public int Count { get { return _pending.Count; } }

        /// <summary>A new, unsaved record: files picked now wait in memory.</summary>
        public void ShowNew(string user)
        {
            _host = null;
            _user = user ?? "";
            _pending.Clear();
            _canOpen = _canEdit = true;
            Fill();
        }

        /// <summary>A saved record's files through its host; canEdit allows adding and removing.</summary>
        public void ShowHost(IAttachmentHost host, string user, bool canOpen, bool canEdit)
        {
            _host = host;
            _user = user ?? "";
            _pending.Clear();
            _canOpen = canOpen;
            _canEdit = canEdit;
            Fill();
        }

        /// <summary>Picks files and adds them: pending for a new record, through the host otherwise.</summary>
        public void AddFromFileDialog()
        {
            if (!_canEdit && _host != null)
            {
                MessageBox.Show(FindForm(), "Files can't be added to this " + _recordName + ".", "Attachments");
                return;
            }
            using (var dlg = new OpenFileDialog { Multiselect = true, Title = "Attach files to the " + _recordName })
            {
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
                var failed = new List<string>();
                foreach (var path in dlg.FileNames)
                {
                    string name = Path.GetFileName(path);
                    try
                    {
                        byte[] data = File.ReadAllBytes(path);
                        if (_host == null)
                        {
                            string clean = TaskAttachmentRules.SafeFileName(name);
                            string problem = TaskAttachmentRules.Problem(clean, data.Length);
                            if (problem != null) throw new InvalidOperationException(problem);
                            _pending.Add(new Pending { Name = clean, Data = data });
                        }
                        else _host.AddAttachment(_user, name, data);
                    }
                    catch (Exception ex) { failed.Add(name + ": " + ex.Message); }
                }
                Fill();
                if (failed.Count > 0)
                    MessageBox.Show(FindForm(), "These files couldn't be attached:\r\n\r\n" + string.Join("\r\n", failed), "Attachments", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Stores the pending files through the host; returns those that failed, with the reason.</summary>
        public List<string> SavePending(IAttachmentHost host, string user)
        {
            var failed = new List<string>();
            foreach (var p in _pending)
            {
                try
                {
                    host.AddAttachment(user, p.Name, p.Data);
                }
                catch (Exception ex) { failed.Add(p.Name + " (" + ex.Message + ")"); }
            }
            // The failures go back to the caller to report; the record now lists what its host holds.
            _pending.Clear();
            _host = host;
            _user = user ?? _user;
            Fill();
            return failed;
        }

        private void Fill()
        {
            _list.Items.Clear();
            if (_host == null)
            {
                foreach (var p in _pending)
                    _list.Items.Add(new ListViewItem(new[] { p.Name, SizeText(p.Data.Length), _user, "(not saved yet)" }) { Tag = p });
            }
            else
            {
                try
                {
                    foreach (var a in _host.GetAttachments())
                        _list.Items.Add(new ListViewItem(new[] { a.FileName, SizeText(a.FileSize), a.AddedBy, a.AddedDate.ToString("yyyy-MM-dd HH:mm") }) { Tag = a });
                }
                catch (Exception ex) { _caption.Text = "The files couldn't be read: " + ex.Message; ShowButtons(); return; }
            }
            ShowCaption();
            ShowButtons();
        }

        private void ShowCaption()
        {
            _caption.Text = _list.Items.Count + " file(s) on this " + _recordName + (_host == null && _pending.Count > 0 ? ", stored when the " + _recordName + " is saved" : "");
        }

        private void ShowButtons()
        {
            bool one = _list.SelectedItems.Count == 1;
            _add.Enabled = _canEdit || _host == null;
            _open.Enabled = one && _canOpen;
            _remove.Enabled = one && (_canEdit || _host == null);
        }

        private static string SizeText(long bytes)
        {
            return bytes < 1024 ? bytes + " B" : bytes < 1024 * 1024 ? (bytes / 1024.0).ToString("0.#") + " KB" : (bytes / 1048576.0).ToString("0.#") + " MB";
        }

        /// <summary>Writes the file to the temp folder and opens it with its program (xdg-open).</summary>
        private void OpenSelected()
        {
            if (_list.SelectedItems.Count != 1 || !_canOpen) return;
            object tag = _list.SelectedItems[0].Tag;
            try
            {
                var a = tag as TaskAttachment;
                byte[] data = a != null ? _host.GetAttachmentData(a.Id) : ((Pending)tag).Data;
                string name = a != null ? a.FileName : ((Pending)tag).Name;
                if (data == null) throw new InvalidOperationException("The file has no content.");
                string dir = Path.Combine(Path.GetTempPath(), "Attachments", Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string path = Path.Combine(dir, TaskAttachmentRules.SafeFileName(name));
                File.WriteAllBytes(path, data);
                // Handed to xdg-open: Mono refuses to shell-execute a document.
                Process.Start("xdg-open", "\"" + path + "\"");
            }
            catch (Exception ex)
            {
                MessageBox.Show(FindForm(), "The file couldn't be opened: " + ex.Message, "Attachments", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void RemoveSelected()
        {
            if (_list.SelectedItems.Count != 1) return;
            var item = _list.SelectedItems[0];
            if (MessageBox.Show(FindForm(), "Remove " + item.Text + " from this " + _recordName + "?", "Attachments", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                var a = item.Tag as TaskAttachment;
                if (a != null) _host.RemoveAttachment(a, _user);
                else _pending.Remove((Pending)item.Tag);
                Fill();
            }
            catch (Exception ex)
            {
                MessageBox.Show(FindForm(), "The file couldn't be removed: " + ex.Message, "Attachments", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
