namespace QuaroRen.Identity
{
    partial class frmPrincipal
    {
        private Telerik.WinControls.UI.RadLiveTileElement radLiveTileElement1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rdPanorama = new Telerik.WinControls.UI.RadPanorama();
            this.tgePrincipal = new Telerik.WinControls.UI.TileGroupElement();
            this.tgeReportes = new Telerik.WinControls.UI.TileGroupElement();
            this.tgeGeneral = new Telerik.WinControls.UI.TileGroupElement();
            this.rltPersonal = new Telerik.WinControls.UI.RadLiveTileElement();
            this.rltCargos = new Telerik.WinControls.UI.RadLiveTileElement();
            this.rltRegistro = new Telerik.WinControls.UI.RadLiveTileElement();
            this.rltConsultaHuella = new Telerik.WinControls.UI.RadLiveTileElement();
            this.rltMarcajes = new Telerik.WinControls.UI.RadLiveTileElement();
            this.rltReporteador = new Telerik.WinControls.UI.RadLiveTileElement();
            this.rltAcerca = new Telerik.WinControls.UI.RadLiveTileElement();
            this.radLiveTileElement1 = new Telerik.WinControls.UI.RadLiveTileElement();
            this.btnUserInfo = new Telerik.WinControls.UI.RadDropDownButton();
            this.rdCambioClave = new Telerik.WinControls.UI.RadMenuItem();
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblBd1 = new Telerik.WinControls.UI.RadLabelElement();
            this.lblBd2 = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator6 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.radLabelElement1 = new Telerik.WinControls.UI.RadLabelElement();
            this.lblPc2 = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator3 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.lblIp1 = new Telerik.WinControls.UI.RadLabelElement();
            this.lblIp2 = new Telerik.WinControls.UI.RadLabelElement();
            ((System.ComponentModel.ISupportInitialize)(this.rdPanorama)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUserInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rdPanorama
            // 
            this.rdPanorama.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdPanorama.Groups.AddRange(new System.Windows.Forms.Control[] {
            this.tgePrincipal,
            this.tgeReportes,
            this.tgeGeneral});
            this.rdPanorama.Name = "rdPanorama";
            this.rdPanorama.Padding = new System.Windows.Forms.Padding(10, 40, 10, 10);
            this.rdPanorama.TabIndex = 0;
            this.rdPanorama.ThemeName = "TelerikMetro";
            // 
            // tgePrincipal
            // 
            this.tgePrincipal.Items.AddRange(new System.Windows.Forms.Control[] {
            this.rltPersonal,
            this.rltCargos,
            this.rltRegistro,
            this.rltConsultaHuella});
            this.tgePrincipal.Name = "tgePrincipal";
            this.tgePrincipal.Size = new System.Drawing.Size(330, 230);
            this.tgePrincipal.Text = "PRINCIPAL";
            // 
            // tgeReportes
            // 
            this.tgeReportes.Items.AddRange(new System.Windows.Forms.Control[] {
            this.rltMarcajes,
            this.rltReporteador});
            this.tgeReportes.Name = "tgeReportes";
            this.tgeReportes.Size = new System.Drawing.Size(170, 230);
            this.tgeReportes.Text = "REPORTES";
            // 
            // tgeGeneral
            // 
            this.tgeGeneral.Items.AddRange(new System.Windows.Forms.Control[] {
            this.rltAcerca,
            this.radLiveTileElement1});
            this.tgeGeneral.Name = "tgeGeneral";
            this.tgeGeneral.Size = new System.Drawing.Size(170, 230);
            this.tgeGeneral.Text = "GENERAL";
            // 
            // rltPersonal
            // 
            this.rltPersonal.Name = "rltPersonal";
            this.rltPersonal.Text = "Personal";
            this.rltPersonal.Click += new System.EventHandler(this.rltPersonal_Click);
            // 
            // rltCargos
            // 
            this.rltCargos.Name = "rltCargos";
            this.rltCargos.Text = "Cargos";
            this.rltCargos.Click += new System.EventHandler(this.rltCargos_Click);
            // 
            // rltRegistro
            // 
            this.rltRegistro.Name = "rltRegistro";
            this.rltRegistro.Text = "Configuración de acceso";
            this.rltRegistro.Click += new System.EventHandler(this.rltRegistro_Click);
            // 
            // rltConsultaHuella
            // 
            this.rltConsultaHuella.Name = "rltConsultaHuella";
            this.rltConsultaHuella.Text = "Consulta de huella";
            this.rltConsultaHuella.Click += new System.EventHandler(this.rltConsultaHuella_Click);
            // 
            // rltMarcajes
            // 
            this.rltMarcajes.Name = "rltMarcajes";
            this.rltMarcajes.Text = "Reportes";
            this.rltMarcajes.Click += new System.EventHandler(this.rltMarcajes_Click);
            // 
            // rltReporteador
            // 
            this.rltReporteador.Name = "rltReporteador";
            this.rltReporteador.Text = "Reporteador";
            this.rltReporteador.Click += new System.EventHandler(this.rltReporteador_Click);
            // 
            // rltAcerca
            // 
            this.rltAcerca.Name = "rltAcerca";
            this.rltAcerca.Text = "Acerca de";
            this.rltAcerca.Click += new System.EventHandler(this.rltAcerca_Click);
            // 
            // radLiveTileElement1
            // 
            this.radLiveTileElement1.Name = "radLiveTileElement1";
            this.radLiveTileElement1.Text = "Asistente de instalación";
            this.radLiveTileElement1.Click += new System.EventHandler(this.radLiveTileElement1_Click);
            // 
            // btnUserInfo
            // 
            this.btnUserInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnUserInfo.Items.Add(this.rdCambioClave);
            this.btnUserInfo.Location = new System.Drawing.Point(640, 6);
            this.btnUserInfo.Name = "btnUserInfo";
            this.btnUserInfo.Size = new System.Drawing.Size(160, 26);
            this.btnUserInfo.TabIndex = 1;
            this.btnUserInfo.Text = "USUARIO";
            this.btnUserInfo.ThemeName = "TelerikMetro";
            // 
            // rdCambioClave
            // 
            this.rdCambioClave.Name = "rdCambioClave";
            this.rdCambioClave.Text = "Cambio de clave";
            this.rdCambioClave.Click += new System.EventHandler(this.rdCambioClave_Click);
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblBd1,
            this.lblBd2,
            this.commandBarSeparator6,
            this.radLabelElement1,
            this.lblPc2,
            this.commandBarSeparator3,
            this.lblIp1,
            this.lblIp2});
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.TabIndex = 2;
            this.radStatusStrip1.ThemeName = "TelerikMetro";
            // 
            // lblBd1
            // 
            this.lblBd1.Text = "BD:";
            // 
            // lblBd2
            // 
            this.lblBd2.Text = "[BASE DE DATOS]";
            // 
            // radLabelElement1
            // 
            this.radLabelElement1.Text = "PC:";
            // 
            // lblPc2
            // 
            this.lblPc2.Text = "[ESTACION]";
            // 
            // lblIp1
            // 
            this.lblIp1.Text = "IP:";
            // 
            // lblIp2
            // 
            this.lblIp2.Text = "[IP]";
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 330);
            this.Controls.Add(this.btnUserInfo);
            this.Controls.Add(this.rdPanorama);
            this.Controls.Add(this.radStatusStrip1);
            this.Name = "frmPrincipal";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  QUAROREN.IDENTITY - Administración";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rdPanorama)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUserInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
