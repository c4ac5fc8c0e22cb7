/*
 * Shows one message in a fixed dialog whose label colour and title follow the message kind, dark
 * red and an ERROR title for EnumTipoMensaje.Error and dark blue otherwise, and then closes itself
 * when a timer fires. The constructor sets the text and the interval, showing the form starts the
 * timer, and closing stops it, so the countdown runs from when the form appears rather than from
 * when it is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuaroRen.Identity.Business;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    /// <summary>
    /// A message of the unattended clock-in screen: it shows its kind and closes itself after
    /// DuracionMensajes seconds.
    /// </summary>
    public class WaitingForm : RadForm
    {
        private readonly Timer _cierre = new Timer();
        private RadLabel lblMensaje;

        public WaitingForm(string mensaje, EnumTipoMensaje tipo)
        {
            InitializeComponent();
            lblMensaje.Text = mensaje;
            lblMensaje.ForeColor = tipo == EnumTipoMensaje.Error ? Color.DarkRed : Color.DarkBlue;
            Text = tipo == EnumTipoMensaje.Error ? "  QUAROREN - ERROR" : "  QUAROREN";
            // DuracionMensajes is in seconds and the timer wants milliseconds, so the default 3
            // gives 3000; Math.Max keeps the interval at 1 or more, since the WinForms timer
            // rejects an interval below 1.
            _cierre.Interval = Math.Max(1, Properties.Settings.Default.DuracionMensajes * 1000);
            _cierre.Tick += new EventHandler(this.cierre_Tick);
        }

        private void cierre_Tick(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _cierre.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _cierre.Stop();
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.lblMensaje = new RadLabel();
            this.SuspendLayout();
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = false;
            this.lblMensaje.Dock = DockStyle.Fill;
            this.lblMensaje.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // WaitingForm
            // 
            this.ClientSize = new Size(460, 120);
            this.Controls.Add(this.lblMensaje);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
