/*
 * A dialog that edits the description of one position record. A caller may set _datosCargo before
 * showing it; Load copies its Descripcion into the text box. Save writes the text back and hands
 * the record to Cargo, built from the BD_MARCAJE connection string. The form disposes itself after
 * a successful save or any exception; a false result keeps it open with a message.
 */
using QuaroRen.Identity.Business;
using System;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    public class frmDetalleCargo : RadForm
    {
        /// <summary>
        /// Public so the caller can supply an existing record; null means a new DatosCargo is
        /// created on save.
        /// </summary>
        public DatosCargo _datosCargo;
        private string CnCadenaConexion;
        private Cargo _cargo;
        private static readonly log4net.ILog Log =
           log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private System.ComponentModel.IContainer components;
        private RadGroupBox radGroupBox1;
        private RadButton btnGuardar;
        private RadTextBox txtDescripcion;
        private RadLabel radLabel1;
        private ErrorProvider _errProvider;

        public frmDetalleCargo()
        {
            InitializeComponent();
            // If no connection string is named BD_MARCAJE, the indexer returns null and ToString
            // throws, so construction fails.
            CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
            txtDescripcion.Focus();
        }

        private void frmDetalleCargo_Load(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so a new record starts with an empty box.
                txtDescripcion.Text = string.Empty;

                if (_datosCargo != null)
                {
                    txtDescripcion.Text = _datosCargo.Descripcion;
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.",
                           "QUAROREN ", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error mostrando el detalle del personal.", ex);
                this.Dispose();
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                if (_datosCargo == null)
                {
                    _datosCargo = new DatosCargo();
                }
                // Assigned before the empty check, so the caller's object receives the text even
                // when validation then rejects it.
                _datosCargo.Descripcion = txtDescripcion.Text;
                _errProvider.Clear();

                // Only length zero is rejected, so spaces pass. The box upper-cases input through
                // CharacterCasing.
                if (txtDescripcion.Text.Length == 0)
                {
                    _errProvider.SetError(txtDescripcion, "Campo no puede estar vacio");
                    return;
                }
                _cargo = new Cargo(CnCadenaConexion);
                // True closes the dialog by disposing it; false leaves it open so the user can
                // correct the data.
                if (_cargo.Guardar(_datosCargo))
                {
                    this.Dispose();
                }
                else
                {
                    RadMessageBox.SetThemeName(ThemeName);
                    RadMessageBox.Show("No es posible almacenar la informacion del cargo. Por favor verifique sus datos...",
                          "QUAROREN ", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.",
                            "QUAROREN ", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error guardando el cargo.", ex);
                this.Dispose();
            }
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
        /// Designer layout. _errProvider is attached to this form and owned by components, so
        /// Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetalleCargo));
            this.radGroupBox1 = new RadGroupBox();
            this.radLabel1 = new RadLabel();
            this.txtDescripcion = new RadTextBox();
            this.btnGuardar = new RadButton();
            this._errProvider = new ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGuardar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.txtDescripcion);
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new System.Drawing.Point(13, 12);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(435, 75);
            this.radGroupBox1.TabIndex = 0;
            this.radGroupBox1.ThemeName = "TelerikMetroBlue";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(15, 22);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(64, 18);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "Descripción";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.CharacterCasing = CharacterCasing.Upper;
            this.txtDescripcion.Location = new System.Drawing.Point(121, 22);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(307, 24);
            this.txtDescripcion.TabIndex = 0;
            this.txtDescripcion.ThemeName = "TelerikMetroBlue";
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(338, 93);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(110, 24);
            this.btnGuardar.TabIndex = 1;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.ThemeName = "TelerikMetroBlue";
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // _errProvider
            // 
            this._errProvider.ContainerControl = this;
            // 
            // frmDetalleCargo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 130);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.radGroupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDetalleCargo";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "  Detalle de Cargo";
            this.ThemeName = "TelerikMetroBlue";
            this.Load += new EventHandler(this.frmDetalleCargo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGuardar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
