// Stand-in for the host program's signature pad dialog (MelvinixCore.GeneralUI.frmSignatureCapture): the signature is drawn with the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelvinixCore.GeneralUI
{
    /// <summary>Draw the signature, then OK; Signature is the drawn image, null when nothing was drawn.</summary>
    public class frmSignatureCapture : DevExpress.XtraEditors.XtraForm
    {
        private readonly Bitmap _image = new Bitmap(500, 200);
        private readonly PictureBox _pad = new PictureBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Cross };
        private Point? _last;
        private bool _drawn;

        public Image Signature { get; private set; }

        public frmSignatureCapture()
        {
            Text = "Sign here";
            ClientSize = new Size(520, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Clear();
            _pad.Image = _image;
            Controls.Add(_pad);
            var bar = MelvinixCore.ScreenUi.ButtonBar(this);
            var cancel = MelvinixCore.ScreenUi.Button(bar, "Cancel", (s, e) => { DialogResult = DialogResult.Cancel; });
            MelvinixCore.ScreenUi.Button(bar, "OK", (s, e) => { Signature = _drawn ? _image : null; DialogResult = DialogResult.OK; });
            MelvinixCore.ScreenUi.Button(bar, "Clear", (s, e) => Clear());
            CancelButton = cancel;
            _pad.MouseDown += (s, e) => _last = e.Location;
            _pad.MouseUp += (s, e) => _last = null;
            _pad.MouseMove += (s, e) =>
            {
                if (_last == null || e.Button != MouseButtons.Left) return;
                using (var g = Graphics.FromImage(_image))
                using (var pen = new Pen(Color.Black, 2.5f))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.DrawLine(pen, _last.Value, e.Location);
                }
                _last = e.Location;
                _drawn = true;
                _pad.Invalidate();
            };
        }

        private void Clear()
        {
            using (var g = Graphics.FromImage(_image)) g.Clear(Color.White);
            _drawn = false;
            _pad.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _image.Dispose();
            base.Dispose(disposing);
        }
    }
}
