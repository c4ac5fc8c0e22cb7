/*
 * Provides a dialog for creating, loading, editing and deleting device records, each made of a
 * model, a brand, a type, a group and an optional JPG image. The input fields start disabled, and
 * Nuevo or a successful Buscar enables them. Buscar fetches every device through ConsultaFacade,
 * shows them in frmCatalogo's grid and copies the chosen one into the controls and into Id.
 * Guardar validates the inputs, builds a DispositivoDto from them and Id, and passes it by ref to
 * MaestroFacade, then reads the Id back. Eliminar sends a DTO carrying only Id, and Limpiar resets
 * Id to 0 along with the inputs.
 */
using System;
using BorderStyle = System.Windows.Forms.BorderStyle;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaroRen.Identity.Business;
using CapaServicio.Facade;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using CapaServicio;
using QuaroRen.Identity.Business.Dto;
using System.Drawing;

namespace QuaroRen.Identity
{
    public class frmDispositivos : RadForm
    {
        /// <summary>
        /// Rebuilt on every save or delete; after GuardarDispositivo it holds whatever the facade
        /// wrote back through the ref argument.
        /// </summary>
        private DispositivoDto _dispositivoDto;
        private MaestroFacade _claseFacade;
        private ConsultaFacade _consultaFacade;
        /// <summary>
        /// Key of the record on screen. 0 means nothing has been loaded or saved yet; Guardar sends
        /// it as the DTO Id and Eliminar refuses to run with it.
        /// </summary>
        private int Id;
        private string rutaTxtAdjuntoSinNombre;
        private IContainer components;
        private RadMenuItem btnNuevo;
        private RadMenuItem btnSalir;
        private RadLabel lblModelo;
        private RadTextBox txtModelo;
        private RadLabel lblMarca;
        private RadMenuItem btnGuardar;
        private RadMenuItem btnEliminar;
        private PictureBox foto;
        private RadDropDownList cmbMarca;
        private RadButton btnCargaFoto;
        private RadButton btnEliminaImage;
        private RadDropDownList cmbTipo;
        private RadLabel lblTipo;
        private RadMenuItem btnCancelar;
        private RadMenu rdPersonal;
        private ErrorProvider errorProvider1;
        private RadMenuItem btnBuscar;
        private RadDropDownList cmbGrupo;
        private RadLabel lblGrupo;
        /// <summary>
        /// Full path of the image picked in the file dialog. Empty means no new image, so Guardar
        /// leaves DispositivoDto.Imagen unset.
        /// </summary>
        private string rutaAdjunto = "";
        public frmDispositivos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the user pick a JPG and previews it. Cancelling the dialog changes nothing, and if
        /// loading throws, the path is emptied so Guardar will not try to read it.
        /// </summary>
        private void btnCargaFoto_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog cargadorArchivo = new OpenFileDialog();

                cargadorArchivo.InitialDirectory = "c:\\";
                cargadorArchivo.Filter = "Imagen (*.jpg)|*.jpg";
                cargadorArchivo.FilterIndex = 4;
                cargadorArchivo.FileName = "   ";
                cargadorArchivo.RestoreDirectory = true;
                if (cargadorArchivo.ShowDialog() != DialogResult.OK)
                    return;
                rutaAdjunto = cargadorArchivo.FileName;
                if (cargadorArchivo.FileName.Length > 0)
                {
                    // Strips the file name and its separator to keep the folder. For
                    // C:\fotos\a.jpg, SafeFileName length 5 plus 1 is removed from 14 characters,
                    // which leaves C:\fotos.
                    rutaTxtAdjuntoSinNombre = cargadorArchivo.FileName.Remove(cargadorArchivo.FileName.Length - (cargadorArchivo.SafeFileName.Length + 1));
                    foto.Image = Image.FromFile(rutaAdjunto);
                }
            }
            catch
            {
                rutaAdjunto = "";
            }
        }

        /// <summary>
        /// Drops the chosen path and the preview, so the next Guardar builds its DTO without
        /// Imagen.
        /// </summary>
        private void btnEliminaImage_Click(object sender, EventArgs e)
        {
            rutaTxtAdjuntoSinNombre = "";
            foto.Image = null;
            rutaAdjunto = "";
        }

        /// <summary>
        /// Hides rather than closes, so this instance and the record on screen remain for the
        /// caller to show again.
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// The facades are created here, so every handler that uses _claseFacade or _consultaFacade
        /// depends on Load having run first. cmbGrupo is bound to the group list with Id as its
        /// value, and Guardar reads that value through SelectedValue.
        /// </summary>
        private void frmDispositivos_Load(object sender, EventArgs e)
        {
            _claseFacade = new MaestroFacade();
            _consultaFacade = new ConsultaFacade();
            // This placeholder text is the exact string Guardar compares against to detect an
            // unselected list.
            cmbMarca.Text = "<Seleccione>";
            cmbMarca.SelectedIndex = -1;

            cmbTipo.Text = "<Seleccione>";
            cmbTipo.SelectedIndex = -1;

            cmbGrupo.DataSource = _consultaFacade.ListarDispositivoGrupo();
            cmbGrupo.ValueMember = "Id";
            cmbGrupo.DisplayMember = "Nombre";
            cmbGrupo.Text = "<Seleccione>";
            cmbGrupo.SelectedIndex = -1;
        }

        /// <summary>
        /// Resets to a blank record with Id 0 but leaves the inputs enabled. Only Eliminar is
        /// disabled, because nothing is loaded to delete.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Limpiar();
            btnEliminar.Enabled = false;
        }

        /// <summary>
        /// Enters new-record mode. Id is not touched here; it is 0 after Load or Limpiar.
        /// </summary>
        private void btnNuevo_Click(object sender, EventArgs e)
        {
            btnNuevo.Enabled = false;
            btnEliminar.Enabled = false;
            btnCargaFoto.Enabled = true;
            btnGuardar.Enabled = true;
            btnEliminaImage.Enabled = true;

            txtModelo.Enabled = true;
            cmbMarca.Enabled = true;
            cmbTipo.Enabled = true;

            cmbGrupo.Enabled = true;

            txtModelo.Focus();
        }

        /// <summary>
        /// Resets the record key and every input so the next Guardar sends Id 0. Cancelar, a
        /// completed Eliminar and a failed Buscar all call it.
        /// </summary>
        private void Limpiar()
        {
            Id = 0;
            txtModelo.Text = "";
            rutaTxtAdjuntoSinNombre = "";
            rutaAdjunto = "";
            cmbMarca.Text = "<Seleccione>";
            cmbMarca.SelectedIndex = -1;

            cmbTipo.Text = "<Seleccione>";
            cmbTipo.SelectedIndex = -1;

            cmbGrupo.Text = "<Seleccione>";
            cmbGrupo.SelectedIndex = -1;
            foto.Image = null;
            txtModelo.Focus();
        }

        /// <summary>
        /// Checks the fields in order and stops at the first empty one, flagging only that control.
        /// The image file is read only when a path was chosen since the last reset.
        /// Modulo.ValorForm becomes true only when the facade returns a positive Id.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                errorProvider1.Clear();
                if (txtModelo.Text.Length == 0)
                {
                    errorProvider1.SetError(txtModelo, "Campo no puede estar vacio.");
                    return;
                }

                if (cmbMarca.Text == "<Seleccione>")
                {
                    errorProvider1.SetError(cmbMarca, "Campo no puede estar vacio.");
                    return;
                }

                if (cmbTipo.Text == "<Seleccione>")
                {
                    errorProvider1.SetError(cmbTipo, "Campo no puede estar vacio.");
                    return;
                }

                if (cmbGrupo.Text == "<Seleccione>")
                {
                    errorProvider1.SetError(cmbGrupo, "Campo no puede estar vacio.");
                    return;
                }

                _dispositivoDto = new DispositivoDto();
                if (rutaAdjunto.Trim() != "")
                {
                    _dispositivoDto.Imagen = Modulo.InsertarImagen(rutaAdjunto);
                }
                _dispositivoDto.Id = Id;
                _dispositivoDto.Marca = cmbMarca.Text;
                _dispositivoDto.Tipo = cmbTipo.Text;
                _dispositivoDto.Modelo = txtModelo.Text;
                // SelectedValue is the group Id because Load set ValueMember to Id. The
                // placeholder check above returns before a null selection can reach this
                // conversion.
                _dispositivoDto.IdGrupo = Convert.ToInt32(cmbGrupo.SelectedValue);

                _claseFacade.GuardarDispositivo(ref _dispositivoDto);

                // Keeping the returned Id makes a later Guardar or Eliminar send this Id instead
                // of 0.
                Id = _dispositivoDto.Id;
                if (Id > 0)
                {
                    Modulo.ValorForm = true;
                }
                else
                {
                    Modulo.ValorForm = false;
                }
                RadMessageBox.Show("Se ha guardado satisfactoriamente.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error: " + ex.Message, "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation comes first, so it appears even when no record is loaded; the
                // Id 0 check runs only after the user answers Yes.
                if (RadMessageBox.Show("Desea eliminar este registro?", "QUAROREN", MessageBoxButtons.YesNo, RadMessageIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
                errorProvider1.Clear();
                _dispositivoDto = new DispositivoDto();
                _dispositivoDto.Id = Id;

                if (Id == 0)
                {
                    RadMessageBox.Show("Debe seleccionar un registro.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
                _claseFacade.EliminarDispositivo(_dispositivoDto);
                Limpiar();
                RadMessageBox.Show("Se ha eliminado satisfactoriamente.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error: " + ex.Message, "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Loads all devices, lets the user pick one in frmCatalogo, and fills the form from that
        /// item in the list already fetched, with no second query. An empty list returns without a
        /// message, and a cancelled pick disposes the catalog and leaves the form unchanged.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                frmCatalogo formulario = new frmCatalogo();
                ConsultaFacade consulta = new ConsultaFacade();
                DispositivoDto elementoActual = new DispositivoDto();
                List<DispositivoDto> listaDispositivoDto = consulta.ListarDispositivo();

                if (listaDispositivoDto.Count == 0)
                {
                    return;
                }
                formulario.gridBusqueda.EnableFiltering = true;
                formulario.gridBusqueda.DataSource = listaDispositivoDto;
                // Columns are looked up by DTO property name. If a name is missing, the lookup
                // gives nothing to set, and the failure lands in the catch below, which clears the
                // form.
                formulario.gridBusqueda.MasterTemplate.Columns["Id"].IsVisible = false;
                formulario.gridBusqueda.MasterTemplate.Columns["Imagen"].IsVisible = false;
                formulario.gridBusqueda.MasterTemplate.Columns["Tipo"].Width = 250;
                formulario.gridBusqueda.MasterTemplate.Columns["Tipo"].TextAlignment = ContentAlignment.MiddleCenter;
                formulario.gridBusqueda.MasterTemplate.Columns["Marca"].Width = 250;
                formulario.gridBusqueda.MasterTemplate.Columns["Marca"].TextAlignment = ContentAlignment.MiddleCenter;
                formulario.gridBusqueda.MasterTemplate.Columns["Modelo"].Width = 250;
                formulario.gridBusqueda.MasterTemplate.Columns["Modelo"].TextAlignment = ContentAlignment.MiddleCenter;
                formulario.gridBusqueda.MasterTemplate.Columns["Activo"].IsVisible = false;
                formulario.gridBusqueda.MasterTemplate.Columns["IdGrupo"].IsVisible = false;

                formulario.ShowDialog();

                if (formulario.Select == false)
                {
                    formulario.Dispose();
                    Show();
                    return;
                }

                // The first cell is read as the Id, so Id must stay the first grid column even
                // though it is hidden.
                Id = Convert.ToInt32(formulario.gridBusqueda.CurrentRow.Cells[0].Value);
                elementoActual.Id = Id;
                // The previous record's photo and chosen file go; the loaded one shows its own.
                rutaAdjunto = "";
                foto.Image = null;
                // Matches by Id. When Ids are unique the body runs once, and a record without an
                // image keeps the empty preview set just above.
                foreach (DispositivoDto dto in listaDispositivoDto.Where(x => x.Id == Id))
                {
                    Id = dto.Id;
                    txtModelo.Text = dto.Modelo;
                    cmbMarca.Text = dto.Marca;
                    cmbTipo.Text = dto.Tipo;
                    // The group is restored by value through the Id binding, while Marca and Tipo
                    // are restored by their text.
                    cmbGrupo.SelectedValue = dto.IdGrupo;
                    if (dto.Imagen != null && dto.Imagen.Length != 0)
                    {
                        // The stream is left open because an image created from a stream needs it
                        // for as long as the image is used.
                        MemoryStream memoryStream = new MemoryStream(dto.Imagen);
                        foto.Image = Image.FromStream(memoryStream);
                        elementoActual.Imagen = dto.Imagen;
                    }
                }
                txtModelo.Focus();
                btnEliminar.Enabled = true;
                formulario.Dispose();
                Show();

                // Enables the inputs for the loaded record; Nuevo stays disabled while it is on
                // screen.
                btnNuevo.Enabled = false;
                btnCargaFoto.Enabled = true;
                cmbMarca.Enabled = true;
                cmbGrupo.Enabled = true;

                cmbTipo.Enabled = true;
                txtModelo.Enabled = true;
                btnEliminaImage.Enabled = true;
            }
            catch (Exception ex)
            {
                // Shows the form again and clears it, so a half-filled record from a failed load
                // never stays on screen.
                Show();
                Limpiar();
                RadMessageBox.Show("Se ha generado un error: " + ex.Message, "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Disposes the designer container, which includes errorProvider1 because it was created
        /// with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, and all inputs start disabled. cmbGrupo gets static items here, and
        /// Load then sets its DataSource to the group list.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            RadListDataItem itemMarcaFutronic = new RadListDataItem();
            RadListDataItem itemMarcaDigitalPersona = new RadListDataItem();
            RadListDataItem itemTipoDedo = new RadListDataItem();
            RadListDataItem itemTipoMano = new RadListDataItem();
            RadListDataItem itemTipoIris = new RadListDataItem();
            RadListDataItem itemTipoVoz = new RadListDataItem();
            RadListDataItem itemTipoFacial = new RadListDataItem();
            RadListDataItem itemGrupoDedo = new RadListDataItem();
            RadListDataItem itemGrupoMano = new RadListDataItem();
            RadListDataItem itemGrupoIris = new RadListDataItem();
            RadListDataItem itemGrupoVoz = new RadListDataItem();
            RadListDataItem itemGrupoFacial = new RadListDataItem();
            lblModelo = new RadLabel();
            txtModelo = new RadTextBox();
            lblMarca = new RadLabel();
            cmbMarca = new RadDropDownList();
            btnCargaFoto = new RadButton();
            cmbTipo = new RadDropDownList();
            lblTipo = new RadLabel();
            btnEliminaImage = new RadButton();
            foto = new PictureBox();
            btnNuevo = new RadMenuItem();
            btnSalir = new RadMenuItem();
            btnGuardar = new RadMenuItem();
            btnEliminar = new RadMenuItem();
            btnCancelar = new RadMenuItem();
            rdPersonal = new RadMenu();
            btnBuscar = new RadMenuItem();
            errorProvider1 = new ErrorProvider(components);
            cmbGrupo = new RadDropDownList();
            lblGrupo = new RadLabel();
            ((ISupportInitialize)lblModelo).BeginInit();
            ((ISupportInitialize)txtModelo).BeginInit();
            ((ISupportInitialize)lblMarca).BeginInit();
            ((ISupportInitialize)cmbMarca).BeginInit();
            ((ISupportInitialize)btnCargaFoto).BeginInit();
            ((ISupportInitialize)cmbTipo).BeginInit();
            ((ISupportInitialize)lblTipo).BeginInit();
            ((ISupportInitialize)btnEliminaImage).BeginInit();
            ((ISupportInitialize)foto).BeginInit();
            ((ISupportInitialize)rdPersonal).BeginInit();
            ((ISupportInitialize)errorProvider1).BeginInit();
            ((ISupportInitialize)cmbGrupo).BeginInit();
            ((ISupportInitialize)lblGrupo).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // lblModelo
            // 
            lblModelo.Location = new Point(12, 74);
            lblModelo.Name = "lblModelo";
            lblModelo.Size = new Size(45, 18);
            lblModelo.TabIndex = 13;
            lblModelo.Text = "Modelo";
            // 
            // txtModelo
            // 
            txtModelo.CharacterCasing = CharacterCasing.Upper;
            txtModelo.Enabled = false;
            txtModelo.Location = new Point(118, 74);
            txtModelo.Name = "txtModelo";
            txtModelo.Size = new Size(251, 20);
            txtModelo.TabIndex = 0;
            txtModelo.ThemeName = "TelerikMetroBlue";
            // 
            // lblMarca
            // 
            lblMarca.Location = new Point(12, 105);
            lblMarca.Name = "lblMarca";
            lblMarca.Size = new Size(37, 18);
            lblMarca.TabIndex = 15;
            lblMarca.Text = "Marca";
            // 
            // cmbMarca
            // 
            cmbMarca.AutoCompleteDisplayMember = null;
            cmbMarca.AutoCompleteValueMember = null;
            cmbMarca.DropDownAnimationEnabled = true;
            cmbMarca.DropDownStyle = RadDropDownStyle.DropDownList;
            cmbMarca.Enabled = false;
            itemMarcaFutronic.Text = "FUTRONIC";
            itemMarcaDigitalPersona.Text = "DIGITALPERSONA";
            cmbMarca.Items.Add(itemMarcaFutronic);
            cmbMarca.Items.Add(itemMarcaDigitalPersona);
            cmbMarca.Location = new Point(118, 105);
            cmbMarca.Name = "cmbMarca";
            cmbMarca.Size = new Size(250, 20);
            cmbMarca.TabIndex = 21;
            cmbMarca.ThemeName = "TelerikMetroBlue";
            // 
            // btnCargaFoto
            // 
            btnCargaFoto.Enabled = false;
            btnCargaFoto.Location = new Point(419, 179);
            btnCargaFoto.Name = "btnCargaFoto";
            btnCargaFoto.Size = new Size(69, 23);
            btnCargaFoto.TabIndex = 4;
            btnCargaFoto.Text = "Cargar ";
            btnCargaFoto.ThemeName = "Desert";
            btnCargaFoto.Click += new EventHandler(btnCargaFoto_Click);
            // 
            // cmbTipo
            // 
            cmbTipo.AutoCompleteDisplayMember = null;
            cmbTipo.AutoCompleteValueMember = null;
            cmbTipo.DropDownAnimationEnabled = true;
            cmbTipo.DropDownStyle = RadDropDownStyle.DropDownList;
            cmbTipo.Enabled = false;
            itemTipoDedo.Text = "HUELLA DACTILAR DEDO";
            itemTipoMano.Text = "HUELLA MANO COMPLETA";
            itemTipoIris.Text = "RECONOCIMIENTO IRIS";
            itemTipoVoz.Text = "RECONOCIMIENTO DE VOZ";
            itemTipoFacial.Text = "RECONOCIMIENTO FACIAL";
            cmbTipo.Items.Add(itemTipoDedo);
            cmbTipo.Items.Add(itemTipoMano);
            cmbTipo.Items.Add(itemTipoIris);
            cmbTipo.Items.Add(itemTipoVoz);
            cmbTipo.Items.Add(itemTipoFacial);
            cmbTipo.Location = new Point(118, 137);
            cmbTipo.Name = "cmbTipo";
            cmbTipo.Size = new Size(251, 20);
            cmbTipo.TabIndex = 2;
            cmbTipo.ThemeName = "TelerikMetroBlue";
            // 
            // lblTipo
            // 
            lblTipo.Location = new Point(12, 137);
            lblTipo.Name = "lblTipo";
            lblTipo.Size = new Size(28, 18);
            lblTipo.TabIndex = 341;
            lblTipo.Text = "Tipo";
            // 
            // btnEliminaImage
            // 
            btnEliminaImage.Image = Properties.Resources.exit1;
            btnEliminaImage.ImageAlignment = ContentAlignment.MiddleCenter;
            btnEliminaImage.Location = new Point(561, 179);
            btnEliminaImage.Name = "btnEliminaImage";
            btnEliminaImage.Size = new Size(17, 17);
            btnEliminaImage.TabIndex = 5;
            btnEliminaImage.ThemeName = "TelerikMetroBlue";
            btnEliminaImage.Click += new EventHandler(btnEliminaImage_Click);
            // 
            // foto
            // 
            foto.BorderStyle = BorderStyle.FixedSingle;
            foto.Location = new Point(419, 74);
            foto.Name = "foto";
            foto.Size = new Size(159, 99);
            foto.TabIndex = 20;
            foto.TabStop = false;
            // 
            // btnNuevo
            // 
            btnNuevo.Image = Properties.Resources.ADD;
            btnNuevo.ImageAlignment = ContentAlignment.MiddleCenter;
            btnNuevo.Name = "btnNuevo";
            btnNuevo.Text = "  Nuevo  ";
            btnNuevo.TextImageRelation = TextImageRelation.ImageAboveText;
            btnNuevo.UseCompatibleTextRendering = false;
            btnNuevo.Click += new EventHandler(btnNuevo_Click);
            // 
            // btnSalir
            // 
            btnSalir.Image = Properties.Resources.logout_32;
            btnSalir.ImageAlignment = ContentAlignment.MiddleCenter;
            btnSalir.Name = "btnSalir";
            btnSalir.Text = "Salir";
            btnSalir.TextImageRelation = TextImageRelation.ImageAboveText;
            btnSalir.UseCompatibleTextRendering = false;
            btnSalir.Click += new EventHandler(btnSalir_Click);
            // 
            // btnGuardar
            // 
            btnGuardar.Image = Properties.Resources.save_32;
            btnGuardar.ImageAlignment = ContentAlignment.MiddleCenter;
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Text = "Guardar";
            btnGuardar.TextImageRelation = TextImageRelation.ImageAboveText;
            btnGuardar.Click += new EventHandler(btnGuardar_Click);
            // 
            // btnEliminar
            // 
            btnEliminar.Image = Properties.Resources.delete_32;
            btnEliminar.ImageAlignment = ContentAlignment.MiddleCenter;
            btnEliminar.Name = "btnEliminar";
            btnEliminar.Text = "Eliminar";
            btnEliminar.TextImageRelation = TextImageRelation.ImageAboveText;
            btnEliminar.Click += new EventHandler(btnEliminar_Click);
            // 
            // btnCancelar
            // 
            btnCancelar.Image = Properties.Resources.CANCEL;
            btnCancelar.ImageAlignment = ContentAlignment.MiddleCenter;
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Text = "  Cancelar  ";
            btnCancelar.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCancelar.Click += new EventHandler(btnCancelar_Click);
            // 
            // rdPersonal
            // 
            rdPersonal.Dock = DockStyle.Fill;
            rdPersonal.Items.AddRange(new RadItem[] { btnNuevo, btnBuscar, btnGuardar, btnCancelar, btnEliminar, btnSalir });
            rdPersonal.Location = new Point(0, 0);
            rdPersonal.Name = "rdPersonal";
            rdPersonal.Padding = new Padding(2, 2, 0, 0);
            rdPersonal.Size = new Size(590, 56);
            rdPersonal.TabIndex = 11;
            rdPersonal.ThemeName = "TelerikMetroBlue";
            // 
            // btnBuscar
            // 
            btnBuscar.Image = Properties.Resources.SEARCH;
            btnBuscar.ImageAlignment = ContentAlignment.MiddleCenter;
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Text = "  Buscar  ";
            btnBuscar.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBuscar.Click += new EventHandler(btnBuscar_Click);
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // cmbGrupo
            // 
            cmbGrupo.AutoCompleteDisplayMember = null;
            cmbGrupo.AutoCompleteValueMember = null;
            cmbGrupo.DropDownAnimationEnabled = true;
            cmbGrupo.DropDownStyle = RadDropDownStyle.DropDownList;
            cmbGrupo.Enabled = false;
            itemGrupoDedo.Text = "HUELLA DACTILAR DEDO";
            itemGrupoMano.Text = "HUELLA MANO COMPLETA";
            itemGrupoIris.Text = "RECONOCIMIENTO IRIS";
            itemGrupoVoz.Text = "RECONOCIMIENTO DE VOZ";
            itemGrupoFacial.Text = "RECONOCIMIENTO FACIAL";
            cmbGrupo.Items.Add(itemGrupoDedo);
            cmbGrupo.Items.Add(itemGrupoMano);
            cmbGrupo.Items.Add(itemGrupoIris);
            cmbGrupo.Items.Add(itemGrupoVoz);
            cmbGrupo.Items.Add(itemGrupoFacial);
            cmbGrupo.Location = new Point(117, 170);
            cmbGrupo.Name = "cmbGrupo";
            cmbGrupo.Size = new Size(251, 20);
            cmbGrupo.TabIndex = 3;
            cmbGrupo.ThemeName = "TelerikMetroBlue";
            // 
            // lblGrupo
            // 
            lblGrupo.Location = new Point(11, 170);
            lblGrupo.Name = "lblGrupo";
            lblGrupo.Size = new Size(38, 18);
            lblGrupo.TabIndex = 343;
            lblGrupo.Text = "Grupo";
            // 
            // frmDispositivos
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(590, 224);
            Controls.Add(cmbGrupo);
            Controls.Add(lblGrupo);
            Controls.Add(cmbTipo);
            Controls.Add(lblTipo);
            Controls.Add(btnEliminaImage);
            Controls.Add(btnCargaFoto);
            Controls.Add(cmbMarca);
            Controls.Add(foto);
            Controls.Add(lblMarca);
            Controls.Add(lblModelo);
            Controls.Add(txtModelo);
            Controls.Add(rdPersonal);
            Name = "frmDispositivos";
            RootElement.ApplyShapeToControl = true;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "  Dispositivos";
            Load += new EventHandler(frmDispositivos_Load);
            ((ISupportInitialize)lblModelo).EndInit();
            ((ISupportInitialize)txtModelo).EndInit();
            ((ISupportInitialize)lblMarca).EndInit();
            ((ISupportInitialize)cmbMarca).EndInit();
            ((ISupportInitialize)btnCargaFoto).EndInit();
            ((ISupportInitialize)cmbTipo).EndInit();
            ((ISupportInitialize)lblTipo).EndInit();
            ((ISupportInitialize)btnEliminaImage).EndInit();
            ((ISupportInitialize)foto).EndInit();
            ((ISupportInitialize)rdPersonal).EndInit();
            ((ISupportInitialize)errorProvider1).EndInit();
            ((ISupportInitialize)cmbGrupo).EndInit();
            ((ISupportInitialize)lblGrupo).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
