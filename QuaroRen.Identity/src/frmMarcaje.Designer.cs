namespace QuaroRen.Identity
{
    partial class frmMarcaje
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.txtNumeroCarnet = new System.Windows.Forms.TextBox();
            this.picFoto = new System.Windows.Forms.PictureBox();
            this.picCheck1 = new System.Windows.Forms.PictureBox();
            this.btnAdministracion = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.lblFecha = new Telerik.WinControls.UI.RadLabel();
            this.radClock1 = new Telerik.WinControls.UI.RadClock();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtHora = new Telerik.WinControls.UI.RadTextBox();
            this.rdForzarMarcajeSalida = new Telerik.WinControls.UI.RadCheckBox();
            this.bwReloj = new System.ComponentModel.BackgroundWorker();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.radLabelElement3 = new Telerik.WinControls.UI.RadLabelElement();
            this.lblDispositivoR = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.lblBd1 = new Telerik.WinControls.UI.RadLabelElement();
            this.lblBd2 = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator6 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.radLabelElement1 = new Telerik.WinControls.UI.RadLabelElement();
            this.lblPc2 = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator3 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.lblIp1 = new Telerik.WinControls.UI.RadLabelElement();
            this.lblIp2 = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator2 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.picEstatus = new System.Windows.Forms.PictureBox();
            this.picHuella = new System.Windows.Forms.PictureBox();
            this.grid = new Telerik.WinControls.UI.RadGridView();
            this.office2019LightTheme1 = new Telerik.WinControls.Themes.Office2019LightTheme();
            this.txtMessage = new Telerik.WinControls.UI.RadLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtNombres = new System.Windows.Forms.Label();
            this.txtHoraMarcaje = new System.Windows.Forms.Label();
            this.txtIdentificacion = new System.Windows.Forms.Label();
            this.lblTipoMarcaje = new System.Windows.Forms.Label();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheck1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdministracion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radClock1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2.ContentPanel)).BeginInit();
            this.radGroupBox2.ContentPanel.SuspendLayout();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdForzarMarcajeSalida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEstatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHuella)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.BackColor = System.Drawing.Color.LightBlue;
            this.radGroupBox1.Controls.Add(this.txtNumeroCarnet);
            this.radGroupBox1.Controls.Add(this.picFoto);
            this.radGroupBox1.Controls.Add(this.picCheck1);
            this.Controls.Add(this.btnAdministracion);
            this.radGroupBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.radGroupBox1.FooterTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radGroupBox1.HeaderAlignment = Telerik.WinControls.UI.Primitives.HeaderAlignment.Center;
            this.radGroupBox1.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new System.Drawing.Point(597, 3);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.radGroupBox1.Size = new System.Drawing.Size(76, 67);
            this.radGroupBox1.TabIndex = 19;
            // 
            // txtNumeroCarnet
            // 
            this.txtNumeroCarnet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumeroCarnet.Cursor = System.Windows.Forms.Cursors.No;
            this.txtNumeroCarnet.Enabled = true;
            this.txtNumeroCarnet.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroCarnet.ForeColor = System.Drawing.Color.Black;
            this.txtNumeroCarnet.Location = new System.Drawing.Point(557, 626);
            this.txtNumeroCarnet.Name = "txtNumeroCarnet";
            this.txtNumeroCarnet.Size = new System.Drawing.Size(100, 22);
            this.txtNumeroCarnet.TabIndex = 27;
            this.txtNumeroCarnet.TextChanged += new System.EventHandler(this.txtNumeroCarnet_TextChanged);
            this.txtNumeroCarnet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroCarnet_KeyDown);
            // 
            // picFoto
            // 
            this.picFoto.BackColor = System.Drawing.Color.Transparent;
            this.picFoto.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picFoto.Location = new System.Drawing.Point(11, 3);
            this.picFoto.Name = "picFoto";
            this.picFoto.Size = new System.Drawing.Size(153, 152);
            this.picFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoto.TabIndex = 0;
            this.picFoto.TabStop = false;
            // 
            // picCheck1
            // 
            this.picCheck1.BackColor = System.Drawing.Color.Transparent;
            this.picCheck1.Image = global::QuaroRen.Identity.Properties.Resources.accept_us_16;
            this.picCheck1.Location = new System.Drawing.Point(576, 32);
            this.picCheck1.Name = "picCheck1";
            this.picCheck1.Size = new System.Drawing.Size(16, 16);
            this.picCheck1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCheck1.TabIndex = 26;
            this.picCheck1.TabStop = false;
            // 
            // btnAdministracion
            // 
            this.btnAdministracion.Location = new System.Drawing.Point(560, 402);
            this.btnAdministracion.Name = "btnAdministracion";
            this.btnAdministracion.Size = new System.Drawing.Size(100, 24);
            this.btnAdministracion.TabIndex = 2;
            this.btnAdministracion.Text = "ADMINISTRACIÓN";
            this.btnAdministracion.Click += new System.EventHandler(this.btnAdministracion_Click);
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.radGroupBox3.Controls.Add(this.lblFecha);
            this.radGroupBox3.Controls.Add(this.radClock1);
            this.radGroupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radGroupBox3.HeaderAlignment = Telerik.WinControls.UI.Primitives.HeaderAlignment.Center;
            this.radGroupBox3.HeaderText = "";
            this.radGroupBox3.Location = new System.Drawing.Point(419, 3);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Padding = new System.Windows.Forms.Padding(0);
            this.radGroupBox3.Size = new System.Drawing.Size(156, 152);
            this.radGroupBox3.TabIndex = 0;
            // 
            // lblFecha
            // 
            this.lblFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFecha.Location = new System.Drawing.Point(12, 126);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(128, 16);
            this.lblFecha.TabIndex = 2;
            this.lblFecha.Text = "FECHA";
            // 
            // radClock1
            // 
            this.radClock1.ClockElement.ClockDisplayType = Telerik.WinControls.UI.ClockDisplayType.Digital;
            this.radClock1.ClockElement.ForeColor = System.Drawing.Color.Black;
            this.radClock1.ClockElement.MinimumSize = new System.Drawing.Size(12, 12);
            this.radClock1.DigitalClockSettings.ShowSeconds = true;
            this.radClock1.DigitalClockSettings.TimeFormat = "hh:mm:ss tt";
            this.radClock1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radClock1.Location = new System.Drawing.Point(33, 32);
            this.radClock1.Name = "radClock1";
            this.radClock1.Size = new System.Drawing.Size(89, 29);
            this.radClock1.TabIndex = 13;
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            // 
            // radGroupBox2.ContentPanel
            // 
            this.radGroupBox2.ContentPanel.Controls.Add(this.txtHora);
            this.radGroupBox2.ContentPanel.Margin = new System.Windows.Forms.Padding(1);
            this.radGroupBox2.ContentPanel.Padding = new System.Windows.Forms.Padding(1);
            this.radGroupBox2.ContentPanel.Size = new System.Drawing.Size(138, 33);
            this.radGroupBox2.Controls.Add(this.rdForzarMarcajeSalida);
            this.radGroupBox2.HeaderAlignment = Telerik.WinControls.UI.Primitives.HeaderAlignment.Center;
            this.radGroupBox2.HeaderText = "";
            this.radGroupBox2.Location = new System.Drawing.Point(419, 155);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Padding = new System.Windows.Forms.Padding(0);
            this.radGroupBox2.Size = new System.Drawing.Size(156, 67);
            this.radGroupBox2.TabIndex = 28;
            this.radGroupBox2.Text = "radGroupBox2";
            // 
            // txtHora
            // 
            this.txtHora.BackColor = System.Drawing.Color.Transparent;
            this.txtHora.BorderStyle = Telerik.WinControls.BorderStyle.None;
            this.txtHora.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtHora.Enabled = false;
            this.txtHora.ForeColor = System.Drawing.Color.Black;
            this.txtHora.Location = new System.Drawing.Point(3, 3);
            this.txtHora.Name = "txtHora";
            this.txtHora.NullText = "NUMERO DE IDENTIFICACIÓN";
            this.txtHora.ReadOnly = true;
            this.txtHora.Size = new System.Drawing.Size(105, 17);
            this.txtHora.TabIndex = 34;
            this.txtHora.TabStop = false;
            this.txtHora.ThemeName = "Fluent";
            // 
            // rdForzarMarcajeSalida
            // 
            this.rdForzarMarcajeSalida.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rdForzarMarcajeSalida.Location = new System.Drawing.Point(10, 32);
            this.rdForzarMarcajeSalida.Name = "rdForzarMarcajeSalida";
            this.rdForzarMarcajeSalida.Size = new System.Drawing.Size(136, 18);
            this.rdForzarMarcajeSalida.TabIndex = 21;
            this.rdForzarMarcajeSalida.Text = "FORZAR SALIDA";
            this.rdForzarMarcajeSalida.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rdForzarMarcajeSalida_ToggleStateChanged);
            // 
            // bwReloj
            // 
            this.bwReloj.WorkerReportsProgress = true;
            this.bwReloj.WorkerSupportsCancellation = true;
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElement3,
            this.lblDispositivoR,
            this.commandBarSeparator1,
            this.lblBd1,
            this.lblBd2,
            this.commandBarSeparator6,
            this.radLabelElement1,
            this.lblPc2,
            this.commandBarSeparator3,
            this.lblIp1,
            this.lblIp2,
            this.commandBarSeparator2});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 439);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(664, 29);
            this.radStatusStrip1.TabIndex = 29;
            this.radStatusStrip1.Text = "   [DISPOSITIVO] ASUSTeK COMPUTER INC. WinBio Fingerprint Reader    ";
            this.radStatusStrip1.ThemeName = "Office2019Light";
            // 
            // radLabelElement3
            // 
            this.radLabelElement3.AutoSize = false;
            this.radLabelElement3.Bounds = new System.Drawing.Rectangle(0, 0, 31, 27);
            this.radLabelElement3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.radLabelElement3.StretchHorizontally = false;
            this.radLabelElement3.StretchVertically = false;
            this.radLabelElement3.Text = " ";
            // 
            // lblDispositivoR
            // 
            this.lblDispositivoR.AutoSize = false;
            this.lblDispositivoR.Bounds = new System.Drawing.Rectangle(0, 0, 280, 27);
            this.lblDispositivoR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblDispositivoR.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblDispositivoR.StretchHorizontally = false;
            this.lblDispositivoR.StretchVertically = false;
            this.lblDispositivoR.Text = "[DISPOSITIVO] NITGEN";
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.Padding = new System.Windows.Forms.Padding(3);
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // lblBd1
            // 
            this.lblBd1.AutoSize = false;
            this.lblBd1.Bounds = new System.Drawing.Rectangle(0, 0, 31, 27);
            this.lblBd1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblBd1.StretchHorizontally = false;
            this.lblBd1.StretchVertically = false;
            this.lblBd1.Text = " ";
            // 
            // lblBd2
            // 
            this.lblBd2.AutoSize = false;
            this.lblBd2.Bounds = new System.Drawing.Rectangle(0, 0, 150, 27);
            this.lblBd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblBd2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblBd2.StretchHorizontally = false;
            this.lblBd2.StretchVertically = false;
            this.lblBd2.Text = "[BASE DE DATOS] ZALRINEX";
            // 
            // commandBarSeparator6
            // 
            this.commandBarSeparator6.Padding = new System.Windows.Forms.Padding(3);
            this.commandBarSeparator6.VisibleInOverflowMenu = false;
            // 
            // radLabelElement1
            // 
            this.radLabelElement1.AutoSize = false;
            this.radLabelElement1.Bounds = new System.Drawing.Rectangle(0, 0, 36, 27);
            this.radLabelElement1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.radLabelElement1.StretchHorizontally = false;
            this.radLabelElement1.StretchVertically = false;
            this.radLabelElement1.Text = " ";
            // 
            // lblPc2
            // 
            this.lblPc2.Bounds = new System.Drawing.Rectangle(0, 0, 200, 27);
            this.lblPc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblPc2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblPc2.Text = "ESTACION-EJEMPLO";
            // 
            // commandBarSeparator3
            // 
            this.commandBarSeparator3.Padding = new System.Windows.Forms.Padding(3);
            this.commandBarSeparator3.VisibleInOverflowMenu = false;
            // 
            // lblIp1
            // 
            this.lblIp1.AutoSize = false;
            this.lblIp1.Bounds = new System.Drawing.Rectangle(0, 0, 24, 27);
            this.lblIp1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblIp1.StretchHorizontally = false;
            this.lblIp1.StretchVertically = false;
            this.lblIp1.Text = " ";
            // 
            // lblIp2
            // 
            this.lblIp2.AutoSize = false;
            this.lblIp2.Bounds = new System.Drawing.Rectangle(0, 0, 150, 27);
            this.lblIp2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblIp2.StretchHorizontally = false;
            this.lblIp2.StretchVertically = false;
            // 
            // commandBarSeparator2
            // 
            this.commandBarSeparator2.Padding = new System.Windows.Forms.Padding(3);
            this.commandBarSeparator2.VisibleInOverflowMenu = false;
            // 
            // picEstatus
            // 
            this.picEstatus.Location = new System.Drawing.Point(384, 402);
            this.picEstatus.Name = "picEstatus";
            this.picEstatus.Size = new System.Drawing.Size(32, 32);
            this.picEstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picEstatus.TabIndex = 30;
            this.picEstatus.TabStop = false;
            // 
            // picHuella
            // 
            this.picHuella.BackColor = System.Drawing.Color.Lavender;
            this.picHuella.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picHuella.Location = new System.Drawing.Point(11, 5);
            this.picHuella.Name = "picHuella";
            this.picHuella.Size = new System.Drawing.Size(399, 131);
            this.picHuella.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHuella.TabIndex = 31;
            this.picHuella.TabStop = false;
            // 
            // grid
            // 
            this.grid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.grid.Cursor = System.Windows.Forms.Cursors.Default;
            this.grid.ForeColor = System.Drawing.Color.Black;
            this.grid.Location = new System.Drawing.Point(11, 223);
            // 
            // 
            // 
            this.grid.MasterTemplate.AllowAddNewRow = false;
            this.grid.MasterTemplate.AllowDeleteRow = false;
            this.grid.MasterTemplate.AllowRowResize = false;
            this.grid.MasterTemplate.BackColor = System.Drawing.Color.White;
            this.grid.MasterTemplate.EnableFocusedCellHighlight = false;
            this.grid.MasterTemplate.EnableGrouping = false;
            this.grid.MasterTemplate.ForeColor = System.Drawing.Color.Black;
            this.grid.MasterTemplate.ShowRowHeaderColumn = false;
            this.grid.Columns.Add("TipoMarcaje", "TIPO");
            this.grid.Columns.Add("Fecha", "FECHA Y HORA");
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeaderImage = null;
            this.grid.ShowGroupPanel = false;
            this.grid.Size = new System.Drawing.Size(399, 149);
            this.grid.TabIndex = 23;
            this.grid.Text = "radGridView1";
            this.grid.ThemeName = "TelerikMetro";
            this.grid.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rdUltimoMarcaje_CellValueChanged);
            // 
            // txtMessage
            // 
            this.txtMessage.AutoSize = false;
            this.txtMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.ForeColor = System.Drawing.Color.DarkBlue;
            this.txtMessage.Location = new System.Drawing.Point(11, 142);
            this.txtMessage.Name = "txtMessage";
            // 
            // 
            // 
            this.txtMessage.RootElement.ForeColor = System.Drawing.Color.DarkBlue;
            this.txtMessage.RootElement.StretchVertically = false;
            this.txtMessage.Size = new System.Drawing.Size(399, 23);
            this.txtMessage.TabIndex = 24;
            this.txtMessage.Text = "..";
            this.txtMessage.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // txtNombres
            // 
            this.txtNombres.BackColor = System.Drawing.Color.LightBlue;
            this.txtNombres.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtNombres.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombres.ForeColor = System.Drawing.Color.Black;
            this.txtNombres.Location = new System.Drawing.Point(205, 74);
            this.txtNombres.Name = "txtNombres";
            this.txtNombres.Size = new System.Drawing.Size(205, 61);
            this.txtNombres.TabIndex = 22;
            this.txtNombres.Text = "APELLIDOS Y NOMBRES";
            this.txtNombres.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtHoraMarcaje
            // 
            this.txtHoraMarcaje.BackColor = System.Drawing.Color.LightBlue;
            this.txtHoraMarcaje.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtHoraMarcaje.Enabled = false;
            this.txtHoraMarcaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoraMarcaje.ForeColor = System.Drawing.Color.Black;
            this.txtHoraMarcaje.Location = new System.Drawing.Point(205, 20);
            this.txtHoraMarcaje.Name = "txtHoraMarcaje";
            this.txtHoraMarcaje.Size = new System.Drawing.Size(205, 36);
            this.txtHoraMarcaje.TabIndex = 21;
            this.txtHoraMarcaje.Text = "HH:MM:SS";
            this.txtHoraMarcaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIdentificacion
            // 
            this.txtIdentificacion.BackColor = System.Drawing.Color.LightBlue;
            this.txtIdentificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdentificacion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtIdentificacion.Location = new System.Drawing.Point(205, 135);
            this.txtIdentificacion.Name = "txtIdentificacion";
            this.txtIdentificacion.Size = new System.Drawing.Size(205, 20);
            this.txtIdentificacion.TabIndex = 20;
            this.txtIdentificacion.Text = "NUMERO IDENTIFICACIÓN";
            this.txtIdentificacion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTipoMarcaje
            // 
            this.lblTipoMarcaje.BackColor = System.Drawing.Color.LightBlue;
            this.lblTipoMarcaje.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblTipoMarcaje.Enabled = false;
            this.lblTipoMarcaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoMarcaje.ForeColor = System.Drawing.Color.Black;
            this.lblTipoMarcaje.Location = new System.Drawing.Point(205, 155);
            this.lblTipoMarcaje.Name = "lblTipoMarcaje";
            this.lblTipoMarcaje.Size = new System.Drawing.Size(205, 32);
            this.lblTipoMarcaje.TabIndex = 32;
            this.lblTipoMarcaje.Text = "TIPO MARCAJE";
            this.lblTipoMarcaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmMarcaje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(664, 468);
            this.Controls.Add(this.lblTipoMarcaje);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.radGroupBox3);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.txtNombres);
            this.Controls.Add(this.txtHoraMarcaje);
            this.Controls.Add(this.txtIdentificacion);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.picHuella);
            this.Controls.Add(this.picEstatus);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MaximizeBox = false;
            this.Name = "frmMarcaje";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QUAROREN.IDENTITY";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMarcaje_FormClosed);
            this.Load += new System.EventHandler(this.frmMarcaje_Load);
            this.Activated += new System.EventHandler(this.frmMarcaje_Activated);
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheck1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdministracion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radClock1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2.ContentPanel)).EndInit();
            this.radGroupBox2.ContentPanel.ResumeLayout(false);
            this.radGroupBox2.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtHora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdForzarMarcajeSalida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEstatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHuella)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.BackgroundWorker bwReloj;
        private System.Windows.Forms.PictureBox picFoto;
        private Telerik.WinControls.UI.RadButton btnAdministracion;
        private System.Windows.Forms.PictureBox picCheck1;
        private Telerik.WinControls.UI.RadLabel txtMessage;
        private System.Windows.Forms.PictureBox picEstatus;
        private System.Windows.Forms.PictureBox picHuella;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label txtNombres;
        private System.Windows.Forms.Label txtHoraMarcaje;
        private System.Windows.Forms.Label txtIdentificacion;
        private System.Windows.Forms.Label lblTipoMarcaje;
        private System.Windows.Forms.TextBox txtNumeroCarnet;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadLabel lblFecha;
        private Telerik.WinControls.UI.RadClock radClock1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadTextBox txtHora;
        private Telerik.WinControls.UI.RadCheckBox rdForzarMarcajeSalida;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private Telerik.WinControls.UI.RadGridView grid;
        private Telerik.WinControls.Themes.Office2019LightTheme office2019LightTheme1;
        public Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadLabelElement radLabelElement3;
        private Telerik.WinControls.UI.RadLabelElement lblDispositivoR;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.RadLabelElement lblBd1;
        private Telerik.WinControls.UI.RadLabelElement lblBd2;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator6;
        private Telerik.WinControls.UI.RadLabelElement radLabelElement1;
        private Telerik.WinControls.UI.RadLabelElement lblPc2;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator3;
        private Telerik.WinControls.UI.RadLabelElement lblIp1;
        private Telerik.WinControls.UI.RadLabelElement lblIp2;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
    }
}
