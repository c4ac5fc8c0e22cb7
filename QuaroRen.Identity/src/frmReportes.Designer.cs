using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    partial class frmReportes
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rdPersonal = new RadMenu();
            this.rdImprimir = new RadMenuItem();
            this.rdSincronizar = new RadMenuItem();
            this.rdPersonalSalir = new RadMenuItem();
            this.radMenuItem1 = new RadMenuItem();
            this.errProvider = new ErrorProvider(this.components);
            this.radGroupBox1 = new RadGroupBox();
            this.lblReporte = new RadLabel();
            this.cmbReporte = new RadDropDownList();
            this.grupoInfo = new RadGroupBox();
            this.lblDoc = new RadLabel();
            this.txtDoc = new RadTextBoxControl();
            this.lblNombre = new RadLabel();
            this.txtNombre = new RadTextBoxControl();
            this.btnBuscarTrabajador = new RadButton();
            this.lblDesde = new RadLabel();
            this.fechaDesde = new RadDateTimePicker();
            this.radLabel1 = new RadLabel();
            this.fechaHasta = new RadDateTimePicker();
            this.wizard1 = new FastReport.DevComponents.DotNetBar.Wizard();
            ((System.ComponentModel.ISupportInitialize)(this.rdPersonal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grupoInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rdPersonal
            // 
            this.rdPersonal.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rdImprimir,
            this.rdSincronizar,
            this.rdPersonalSalir});
            this.rdPersonal.Name = "rdPersonal";
            this.rdPersonal.ThemeName = "TelerikMetroBlue";
            // 
            // rdImprimir
            // 
            this.rdImprimir.Image = Properties.Resources.SEARCH;
            this.rdImprimir.Name = "rdImprimir";
            this.rdImprimir.Text = "Imprimir";
            this.rdImprimir.TextImageRelation = TextImageRelation.ImageAboveText;
            this.rdImprimir.Click += new System.EventHandler(this.rdImprimir_Click);
            // 
            // rdSincronizar
            // 
            this.rdSincronizar.Image = Properties.Resources.CANCEL;
            this.rdSincronizar.Name = "rdSincronizar";
            this.rdSincronizar.Text = "Limpiar";
            this.rdSincronizar.TextImageRelation = TextImageRelation.ImageAboveText;
            this.rdSincronizar.Click += new System.EventHandler(this.rdSincronizar_Click);
            // 
            // rdPersonalSalir
            // 
            this.rdPersonalSalir.Image = Properties.Resources.logout_32;
            this.rdPersonalSalir.Name = "rdPersonalSalir";
            this.rdPersonalSalir.Text = "Salir";
            this.rdPersonalSalir.TextImageRelation = TextImageRelation.ImageAboveText;
            this.rdPersonalSalir.Click += new System.EventHandler(this.rdPersonalSalir_Click);
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Name = "radMenuItem1";
            // 
            // errProvider
            // 
            this.errProvider.ContainerControl = this;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.Controls.Add(this.lblReporte);
            this.radGroupBox1.Controls.Add(this.cmbReporte);
            this.radGroupBox1.HeaderText = "Reporte";
            this.radGroupBox1.Location = new Point(12, 70);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new Size(470, 60);
            // 
            // lblReporte
            // 
            this.lblReporte.Location = new Point(10, 25);
            this.lblReporte.Name = "lblReporte";
            this.lblReporte.Text = "Reporte";
            // 
            // cmbReporte
            // 
            this.cmbReporte.Location = new Point(110, 22);
            this.cmbReporte.Name = "cmbReporte";
            this.cmbReporte.Size = new Size(340, 20);
            this.cmbReporte.SelectedValueChanged += new System.EventHandler(this.cmbReporte_SelectedValueChanged);
            // 
            // grupoInfo
            // 
            this.grupoInfo.Controls.Add(this.lblDoc);
            this.grupoInfo.Controls.Add(this.txtDoc);
            this.grupoInfo.Controls.Add(this.btnBuscarTrabajador);
            this.grupoInfo.Controls.Add(this.lblNombre);
            this.grupoInfo.Controls.Add(this.txtNombre);
            this.grupoInfo.Controls.Add(this.lblDesde);
            this.grupoInfo.Controls.Add(this.fechaDesde);
            this.grupoInfo.Controls.Add(this.radLabel1);
            this.grupoInfo.Controls.Add(this.fechaHasta);
            this.grupoInfo.HeaderText = "Parámetros";
            this.grupoInfo.Location = new Point(12, 140);
            this.grupoInfo.Name = "grupoInfo";
            this.grupoInfo.Size = new Size(470, 130);
            // 
            // lblDoc
            // 
            this.lblDoc.Location = new Point(10, 25);
            this.lblDoc.Name = "lblDoc";
            this.lblDoc.Text = "Trabajador";
            // 
            // txtDoc
            // 
            this.txtDoc.Location = new Point(110, 22);
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.Size = new Size(150, 20);
            // 
            // btnBuscarTrabajador
            // 
            this.btnBuscarTrabajador.Location = new Point(270, 20);
            this.btnBuscarTrabajador.Name = "btnBuscarTrabajador";
            this.btnBuscarTrabajador.Size = new Size(80, 24);
            this.btnBuscarTrabajador.Text = "Buscar";
            this.btnBuscarTrabajador.Click += new System.EventHandler(this.btnBuscarTrabajador_Click);
            // 
            // lblNombre
            // 
            this.lblNombre.Location = new Point(10, 55);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Text = "Nombre";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new Point(110, 52);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.ReadOnly = true;
            this.txtNombre.Size = new Size(340, 20);
            // 
            // lblDesde
            // 
            this.lblDesde.Location = new Point(10, 90);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Text = "Desde";
            // 
            // fechaDesde
            // 
            this.fechaDesde.Format = DateTimePickerFormat.Short;
            this.fechaDesde.Location = new Point(110, 87);
            this.fechaDesde.Name = "fechaDesde";
            this.fechaDesde.Size = new Size(120, 20);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new Point(250, 90);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Text = "Hasta";
            // 
            // fechaHasta
            // 
            this.fechaHasta.Format = DateTimePickerFormat.Short;
            this.fechaHasta.Location = new Point(310, 87);
            this.fechaHasta.Name = "fechaHasta";
            this.fechaHasta.Size = new Size(120, 20);
            // 
            // wizard1
            // 
            this.wizard1.Name = "wizard1";
            this.wizard1.Visible = false;
            // 
            // frmReportes
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(494, 285);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.grupoInfo);
            this.Controls.Add(this.wizard1);
            this.Controls.Add(this.rdPersonal);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmReportes";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "  Reportes";
            this.ThemeName = "TelerikMetroBlue";
            this.Load += new System.EventHandler(this.frmReportes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rdPersonal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grupoInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
