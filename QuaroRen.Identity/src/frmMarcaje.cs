/*
 * Runs the punch-clock screen, where staff record an attendance punch either by placing a finger
 * on the reader or by typing a card number and pressing Enter. On load it picks one of two
 * connection strings by the Tipo setting and reads the active staff patterns and card list. It
 * builds identify records in step with the pattern list, starts a one-second clock and starts a
 * fingerprint capture. Each capture ends in OnGetBaseTemplateComplete, which identifies the
 * finger, shows the person, passes the matched index to ProcesarMarcaje, then resets the screen
 * and restarts capture through AsignarEventos. ProcesarMarcaje, shared with the card path, refuses
 * a punch when the clock is not past the latest stored punch, when the daily limit is reached or
 * when the wait threshold has not passed; otherwise it saves the punch and lists the person's
 * latest punches. RemoverEventos detaches and disposes the reader operation before the screen is
 * hidden for administration and when it closes.
 */
using QuaroRen.Identity.Business;
using Futronic.SDKHelper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace QuaroRen.Identity
{
    public partial class frmMarcaje : RadForm
    {
        /// <summary>
        /// Hides the text caret of the window whose handle is given; the card box uses it so it can
        /// hold keyboard focus without a blinking cursor.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);
        /// <summary>
        /// Current reader operation. AsignarEventos replaces it with a new identification operation
        /// for each capture, and RemoverEventos disposes it and sets it to null.
        /// </summary>
        private FutronicSdkBase _mOperacionMarcaje;
        /// <summary>
        /// Set once the form starts closing; SetStatusText and UpdateScreenImage return at once
        /// while it is true.
        /// </summary>
        private bool m_bExit = false;
        /// <summary>
        /// Built in the same order as ListaPatronesPersonal, so the position the reader returns
        /// selects the person in that list. It stays null when the pattern list is null.
        /// </summary>
        private FtrIdentifyRecord[] _registroHuellas;

        /// <summary>
        /// Staff with a fingerprint template, searched by the fingerprint path.
        /// </summary>
        public List<DatosPersonalPatronLineal> ListaPatronesPersonal;
        /// <summary>
        /// Card data searched by the card path; the matching index is passed to ProcesarMarcaje
        /// with IdentificacionDactilar false.
        /// </summary>
        public List<DatosPersonal> ListaCarnetEmpleados;
        public List<DatosControlAcceso> ListaMarcajes;

        public Personal Personal;
        /// <summary>
        /// Replaced by a new instance, on the connection chosen by Util.Tipo, in each method that
        /// uses it.
        /// </summary>
        public ControlAcceso Accesos;
        /// <summary>
        /// Connection string BD_MARCAJE, used when Util.Tipo is NORMAL; cnTienda is used otherwise.
        /// </summary>
        public string CnCadenaConexion;
        static readonly log4net.ILog Log = log4net.LogManager.GetLogger
                     (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static, so a single timer is shared by every instance of this form; it drives
        /// TimerEventProcessor once a second.
        /// </summary>
        static readonly System.Windows.Forms.Timer Reloj = new System.Windows.Forms.Timer();
        /// <summary>
        /// Counts timer ticks.
        /// </summary>
        static int Contador = 0;
        /// <summary>
        /// Latest stored punch, read again before each punch and compared with the local clock.
        /// </summary>
        public DateTime? UltimoMarcaje;


        /// <summary>
        /// Reads the configuration into shared state. If a setting or connection string is missing,
        /// the indexer yields null, ToString throws, and the catch shows and logs the error,
        /// leaving the form built but without those values.
        /// </summary>
        public frmMarcaje()
        {
            try
            {
                InitializeComponent();
                Util.Tipo = ConfigurationManager.AppSettings["Tipo"].ToString();
                Util.CantMaxMarcajeDiaria = Properties.Settings.Default.CantMarcajesDiario;
                Modulo.CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
                CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
                cnTienda = ConfigurationManager.ConnectionStrings["SPDV"].ToString();
                txtNumeroCarnet.GotFocus += txtNumeroCarnet_GotFocus;
            }
            catch (Exception Ex)
            {
                RadMessageBox.Show("Se ha generado un error: " + Ex.Message, "QUAROREN ", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error leyendo la configuración de la aplicación.", Ex);
            }
        }

        #region CARGAR COLECCIONES

        private void frmMarcaje_Load(object sender, EventArgs e)
        {
            try
            {
                // Turns off the check that throws when a control is used from a thread other than
                // the one that created it, for every control in the process.
                Control.CheckForIllegalCrossThreadCalls = false;

                txtIdentificacion.Text = string.Empty;
                txtNombres.Text = string.Empty;
                txtHoraMarcaje.Text = string.Empty;

                // Patterns and cards are loaded before the reader starts, because each capture
                // result indexes into these lists.
                CargarColeccionesPersonal();


                lblDispositivoR.Text = Modulo.NombreDispositivo;
                lblPc2.Text = Modulo.EstacionPc.ToUpper();
                lblIp2.Text = Modulo.LocalIPAddress();
                lblBd2.Text = Modulo.BdActual;

                picFoto.Image = null;
                picCheck1.Visible = false;
                lblFecha.Text = DateTime.Now.ToLongDateString().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                // Each Load attaches this handler to the shared static timer.
                Reloj.Tick += new EventHandler(TimerEventProcessor);
                Reloj.Interval = 1000; // 1 segundo
                Reloj.Start();
                txtNumeroCarnet.Text = string.Empty;
                txtNumeroCarnet.Cursor = Cursors.Arrow;
                txtNumeroCarnet.BorderStyle = System.Windows.Forms.BorderStyle.None;
                txtNumeroCarnet.Focus();
                txtMessage.Text = string.Empty;
                lblTipoMarcaje.Text = string.Empty;

                // Starts the first fingerprint capture; later captures are restarted from the
                // completion handler.
                AsignarEventos();

                txtNumeroCarnet.Focus();
            }
            catch (Exception Ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "QUAROREN ", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error inicializando el proceso de marcaje", Ex);
            }
        }

        /// <summary>
        /// Builds the lists and identify records from the store picked by Util.Tipo. It runs at
        /// load and again after administration, so added or changed staff are used without a
        /// restart. On any error it shows a message, logs it and disposes the form.
        /// </summary>
        private void CargarColeccionesPersonal()
        {
            try
            {
                if (Util.Tipo == "NORMAL")
                {
                    Accesos = new ControlAcceso(CnCadenaConexion);
                    UltimoMarcaje = Accesos.ObtenerUltimoMarcaje();
                    Personal = new Business.Personal(CnCadenaConexion);
                }
                else
                {
                    Accesos = new ControlAcceso(cnTienda);
                    UltimoMarcaje = Accesos.ObtenerUltimoMarcaje();
                    Personal = new Business.Personal(cnTienda);
                }

                // Only patterns with a template are kept, so an identified position is also the
                // position of the person in this list.
                ListaPatronesPersonal = Personal.ListarPatronesPersonalActivo()?.Where(datos => datos.Template != null).ToList();
                ListaCarnetEmpleados = Personal.ListarCarnetPersonal();

                if (ListaPatronesPersonal != null)
                {
                    // The array length equals the filtered list count, and the loop fills it in
                    // the same order, keeping both indexes aligned.
                    _registroHuellas = new FtrIdentifyRecord[ListaPatronesPersonal.Count];

                    int i = 0;
                    // KeyValue is the IdPersonal written as invariant-culture ASCII digits, e.g.
                    // 1234 becomes the four bytes of "1234".
                    foreach (var registro in ListaPatronesPersonal.Select(datos => new FtrIdentifyRecord
                                                                                {
                                                                                    KeyValue = Encoding.ASCII.GetBytes(datos.IdPersonal.ToString(CultureInfo.InvariantCulture)),
                                                                                    Template = datos.Template
                                                                                }))
                    {
                        _registroHuellas[i] = registro;
                        i++;
                    }
                }
            }
            catch (Exception Ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "QUAROREN ", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error generando colección de marcajes.", Ex);
                Dispose();
            }
        }

        /// <summary>
        /// Fills the grid with the person's latest punches. IdPersonal holds the numeric id as text
        /// in NORMAL mode and the Cedula otherwise. Each row's two values go into the TIPO and
        /// FECHA Y HORA columns defined in the designer. A null or empty result leaves the grid
        /// empty, and errors are only logged.
        /// </summary>
        private void CargarUltimosMarcajes(string IdPersonal)
        {
            try
            {
                if (Util.Tipo == "NORMAL")
                {
                    Accesos = new ControlAcceso(CnCadenaConexion);
                }
                else
                {
                    Accesos = new ControlAcceso(cnTienda);
                }

                List<DatosUltimosMarcaje> ListaUltimosMarcaje = Accesos.ObtenerUltimosAccesos(IdPersonal);

                if (grid.Rows.Count > 0)
                    grid.Rows.Clear();

                if (ListaUltimosMarcaje != null)
                {
                    if (ListaUltimosMarcaje.Count > 0)
                    {
                        foreach (var item in ListaUltimosMarcaje)
                        {
                            grid.Rows.Add(item.TipoMarcaje, item.Fecha);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.Fatal("Se ha generado un error mostrando información de ultimos marcajes.", Ex);
            }
        }

        /// <summary>
        /// Hora Actual
        /// </summary>
        /// <param name="myObject"></param>      
        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            // Runs each second on the UI thread and refreshes the date label and the hh:mm:ss tt
            // text that ProcesarMarcaje copies as the shown punch time.
            lblFecha.Text = DateTime.Now.ToLongDateString().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            txtHora.Text = DateTime.Now.ToString("hh:mm:ss tt");

            // The timer is stopped and enabled again around the counter increment, so the next
            // tick comes a full interval after this one.
            Reloj.Stop();
            Contador += 1;
            Reloj.Enabled = true;
            // While no capture has succeeded the check mark is hidden, so any preview the reader
            // drew is wiped within a second; after a success the captured image stays until
            // InicializarControles.
            if (picHuella.Visible && !picCheck1.Visible)
                picHuella.Image = null;
        }

        private void AsignarEventos()
        {
            // Creates a fresh identification operation for each capture, with fake-finger
            // detection from HabilitarFake, FFD control on and the FARN level from TasaFARN. After
            // wiring the events it starts GetBaseTemplate. The result arrives in
            // OnGetBaseTemplateComplete, which calls this method again for the next finger.
            _mOperacionMarcaje = new FutronicIdentification();
            _mOperacionMarcaje.FakeDetection = Properties.Settings.Default.HabilitarFake;
            _mOperacionMarcaje.FFDControl = true;
            _mOperacionMarcaje.FARN = Properties.Settings.Default.TasaFARN;
            _mOperacionMarcaje.Version = VersionCompatible.ftr_version_compatible;
            // Reader prompts and preview images go to SetStatusText and UpdateScreenImage, which
            // switch to the UI thread when needed.
            _mOperacionMarcaje.OnPutOn += OnPutOn;
            _mOperacionMarcaje.OnTakeOff += OnTakeOff;
            _mOperacionMarcaje.UpdateScreenImage += UpdateScreenImage;
            //ModeIdentification
            ((FutronicIdentification)_mOperacionMarcaje).OnGetBaseTemplateComplete += OnGetBaseTemplateComplete;
            ((FutronicIdentification)_mOperacionMarcaje).GetBaseTemplate();
            txtNumeroCarnet.Focus();
        }

        /// <summary>
        /// Detaches all four handlers before disposing, so the disposed operation no longer calls
        /// into this form. It then clears the field so AsignarEventos starts clean. Errors are
        /// shown in a plain message box.
        /// </summary>
        private void RemoverEventos()
        {
            try
            {
                // Administration and closing may detach twice; the second call has nothing left.
                if (_mOperacionMarcaje == null)
                    return;
                _mOperacionMarcaje.OnPutOn -= OnPutOn;
                _mOperacionMarcaje.OnTakeOff -= OnTakeOff;
                _mOperacionMarcaje.UpdateScreenImage -= UpdateScreenImage;
                //ModeIdentification
                ((FutronicIdentification)_mOperacionMarcaje).OnGetBaseTemplateComplete -= OnGetBaseTemplateComplete;
                _mOperacionMarcaje.Dispose();
                _mOperacionMarcaje = null;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        #endregion CARGAR COLECCIONES

        #region METODOS DE PROCESAMIENTO

        /// <summary>
        /// Reader prompt; the text is shown through SetStatusText.
        /// </summary>
        private void OnPutOn(FTR_PROGRESS Progress)
        {
            SetStatusText("Por favor coloque el dedo sobre el dispositivo.");
        }

        private void OnTakeOff(FTR_PROGRESS Progress)
        {
            SetStatusText("Por favor quite el dedo del dispositivo.");
        }

        /// <summary>
        /// Delegate used to run UpdateScreenImage again on the UI thread.
        /// </summary>
        private delegate void SetImageCallback(Bitmap hBitmap);

        /// <summary>
        /// Shows each preview bitmap from the reader. Off the UI thread it calls itself again
        /// through Invoke, which is synchronous, so the reader thread waits until the image is set.
        /// </summary>
        private void UpdateScreenImage(Bitmap hBitmap)
        {
            if (m_bExit)
                return;

            if (picHuella.InvokeRequired)
            {
                SetImageCallback d = UpdateScreenImage;
                Invoke(d, new object[] { hBitmap });
            }
            else
            {
                picHuella.Image = hBitmap;
            }

        }

        private delegate void SetTextCallback(string text);

        /// <summary>
        /// Also drives the device icon. The literal text "is not connected", posted by
        /// OnGetBaseTemplateComplete, is replaced by a Spanish message, a blinking error on
        /// picEstatus and the disconnected icon. Any other text clears the error and shows the
        /// connected icon.
        /// </summary>
        private void SetStatusText(string text)
        {
            if (m_bExit)
                return;

            if (txtMessage.InvokeRequired)
            {
                SetTextCallback d = SetStatusText;
                Invoke(d, new object[] { text });
            }
            else
            {
                txtMessage.Text = text;
                // Update repaints the form at once, so the message appears before the blocking
                // steps that follow.
                Update();
                errorProvider.Clear();
                if (txtMessage.Text.Contains("is not connected"))
                {
                    errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
                    errorProvider.SetError(picEstatus, "Verifique la conectividad con el dispositivo capta huellas.");
                    txtMessage.Text = "No es posible verificar la conectividad con el dispositivo. Conecte el dispositivo y reinicie la aplicación.";
                    picEstatus.Image = Properties.Resources.USB_DISCONNECT;
                }
                else
                {
                    picEstatus.Image = Properties.Resources.USB_CONNECT;
                }
            }
        }

        /// <summary>
        /// Handles each finished capture. If the capture failed because the device is disconnected,
        /// it only posts the status and does not restart capture. Any other failure shows a dialog
        /// and restarts capture. A success with no pattern list also shows a dialog and restarts.
        /// Otherwise the template is identified against all records, and the screen is reset and
        /// capture restarted whether a person was found or not.
        /// </summary>
        private void OnGetBaseTemplateComplete(bool bSuccess, int nRetCode)
        {
            try
            {
                if (!bSuccess)
                {
                    if (nRetCode == FutronicSdkBase.RETCODE_DEVICE_NOT_CONNECTED)
                    {
                        SetStatusText("is not connected");
                    }
                    else
                    {
                        WaitingForm frmPrimerDedo = new WaitingForm("No es posible leer su huella dactilar. Por favor intente nuevamente.", EnumTipoMensaje.Info);
                        frmPrimerDedo.ShowDialog(this);
                        frmPrimerDedo.Dispose();
                        AsignarEventos();
                    }
                    return;
                }

                if (ListaPatronesPersonal == null)
                {
                    picCheck1.Visible = true;
                    WaitingForm frmNoRegistro = new WaitingForm("No existen patrones dactilares con la cual comparar.", EnumTipoMensaje.Info);
                    frmNoRegistro.ShowDialog(this);
                    frmNoRegistro.Dispose();
                    txtNumeroCarnet.Focus();
                    picHuella.Image = null;
                    AsignarEventos();
                    return;
                }

                //Successfully captured             
                picCheck1.Visible = true;

                SetStatusText("Iniciando identificación.");
                txtMessage.Refresh();
                // Goes in as the number of records to compare and comes back from Identification
                // as the matched position, or -1 when nobody matches. For example, with 3 records
                // and a match on the second it returns 1, and ListaPatronesPersonal[1] is shown.
                var cantidadHuellasComparar = _registroHuellas.Length;

                int nRet = ((FutronicIdentification)_mOperacionMarcaje).Identification(_registroHuellas, ref cantidadHuellasComparar);

                if (nRet == FutronicSdkBase.RETCODE_OK)
                {
                    if (cantidadHuellasComparar != -1)
                    {

                        //MOSTRAR DATOS DEL PERSONAL
                        SetStatusText(string.Empty);
                        txtMessage.Refresh();
                        MostrarDatosPersonal(ListaPatronesPersonal[cantidadHuellasComparar].Nacionalidad, ListaPatronesPersonal[cantidadHuellasComparar].Cedula, ListaPatronesPersonal[cantidadHuellasComparar].Nombres, ListaPatronesPersonal[cantidadHuellasComparar].Apellidos, ListaPatronesPersonal[cantidadHuellasComparar].Fotografia, true);

                        if (ProcesarMarcaje(cantidadHuellasComparar, true))
                        {
                            // Keeps the shown data on screen for DuracionMensajes seconds, e.g. 3
                            // gives 3000 ms, while the UI thread sleeps.
                            System.Threading.Thread.Sleep(Properties.Settings.Default.DuracionMensajes * 1000);
                        }
                    }
                    else
                    {
                        // No match: the grid left from the previous person is cleared before the
                        // dialog.
                        if (grid.Rows.Count > 0)
                            grid.Rows.Clear();
                        WaitingForm msj = new WaitingForm("Persona no encontrada.", EnumTipoMensaje.Info);
                        msj.ShowDialog(this);
                        msj.Dispose();
                    }

                    txtMessage.Text = string.Empty;
                    txtMessage.Refresh();
                    // Resets the display and starts a new capture for the next person.
                    InicializarControles();
                    AsignarEventos();
                }
                else
                {
                    // A non-OK return code detaches the operation before the retry dialog; a new
                    // operation is built afterwards.
                    RemoverEventos();
                    WaitingForm msj = new WaitingForm("Por favor intente nuevamente. Proceso de identificacion dactilar fallido.", EnumTipoMensaje.Info);
                    msj.ShowDialog(this);
                    msj.Dispose();
                    txtNumeroCarnet.Focus();
                    InicializarControles();
                    AsignarEventos();
                }
            }
            catch (Exception Ex)
            {
                // Any exception here ends the screen: the operation is detached, the error is
                // shown and logged, and the form is disposed.
                RemoverEventos();
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "QUAROREN ", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error obteniendo información de la huella dactilar.", Ex);
                Dispose();
            }
        }

        /// <summary>
        /// Records one punch for the person at index, which points into ListaPatronesPersonal when
        /// IdentificacionDactilar is true and into ListaCarnetEmpleados otherwise. It returns true
        /// when the punch was saved and also when the wait threshold refused it. It returns false
        /// for the other refusals and for errors. Callers sleep DuracionMensajes seconds only on
        /// true.
        /// </summary>
        private bool ProcesarMarcaje(int index, bool IdentificacionDactilar)
        {
            try
            {
                bool ModoInterdiario = false;
                EnumTipoMarcaje TipoMarcar = new EnumTipoMarcaje();

                // The store follows Util.Tipo, as in CargarColeccionesPersonal.
                if (Util.Tipo == "NORMAL")
                {
                    Accesos = new ControlAcceso(CnCadenaConexion);
                }
                else
                {
                    Accesos = new ControlAcceso(cnTienda);
                }

                // If the latest punch cannot be read, the punch is refused with a message.
                try
                {
                    UltimoMarcaje = Accesos.ObtenerUltimoMarcaje();
                }
                catch (Exception Ex)
                {
                    Log.Fatal("Se ha generado un error obteniendo el último marcaje.", Ex);
                    RadMessageBox.Show("Se ha generado un error: " + Ex.Message, "QUAROREN ", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return false;
                }

                try
                {

                    int CantidadMarcajes = 0;
                    // Refuses the punch when the local clock is not later than the latest stored
                    // punch, e.g. a stored 08:05 and a clock at 08:00. With a null UltimoMarcaje
                    // the lifted comparison is false and the punch goes on.
                    if (DateTime.Now <= UltimoMarcaje)
                    {
                        Log.InfoFormat("Se ha detectado un cambio en la hora del sistema Hora del Sistema: {0} Hora ultimo marcaje {1}", DateTime.Now, UltimoMarcaje);
                        WaitingForm msg = new WaitingForm("Se ha detectado un intento de fraude en el Sistema. Verifique la hora de su equipo!!", EnumTipoMensaje.Info);
                        msg.ShowDialog(this);

                        System.Threading.Thread.Sleep(Properties.Settings.Default.DuracionMensajes * 1000);
                        msg.Dispose();

                        txtNumeroCarnet.Focus();
                        InicializarControles();
                        return false;
                    }

                    // The shown time comes from the timer-updated text, while the stored Fecha is
                    // taken from DateTime.Now below.
                    txtHoraMarcaje.Text = txtHora.Text;
                    txtHoraMarcaje.Refresh();

                    ControlAcceso ca;
                    DatosControlAcceso da = new DatosControlAcceso();
                    // In NORMAL mode the punch is keyed by IdPersonal and, for fingerprints, by
                    // the matched pattern id. Otherwise it is keyed by Cedula with pattern id 0.
                    // The key not used by the mode keeps its default.
                    if (Util.Tipo == "NORMAL")
                    {
                        ca = new ControlAcceso(CnCadenaConexion);
                        da.IdPersonal = IdentificacionDactilar ? ListaPatronesPersonal[index].IdPersonal : ListaCarnetEmpleados[index].IdPersonal;
                        da.IdPatronMarcaje = IdentificacionDactilar ? ListaPatronesPersonal[index].IdPatron : 0;
                    }
                    else
                    {
                        ca = new ControlAcceso(cnTienda);
                        da.Cedula = IdentificacionDactilar ? ListaPatronesPersonal[index].Cedula : ListaCarnetEmpleados[index].Cedula;
                        da.IdPatronMarcaje = 0;
                    }

                    // The interdaily mode comes only from the card list and only when the card box
                    // holds text for a card punch. Fingerprint punches keep it false.
                    if (!IdentificacionDactilar && txtNumeroCarnet.Text.Length > 0)
                    {
                        ModoInterdiario = ListaCarnetEmpleados[index].MarcajeInterdiario;
                    }

                    //ID ZONA HORARIA DEL DISPOSITIVO
                    da.IdZonaHoraria = TimeZoneInfo.Local.Id;
                    da.UsoCarnet = !IdentificacionDactilar;
                    da.Fecha = DateTime.Now;
                    da.FotografiaMarcaje = null;
                    // Receives both keys, of which only the one for the current mode was set
                    // above.
                    CantidadMarcajes = Personal.CantMarcajeDiariaxTrabajador(da.Cedula, da.IdPersonal);
                    // Refuses once the count reaches the limit: with CantMarcajesDiario 4, a
                    // worker whose count is already 4 cannot add a fifth punch.
                    if (CantidadMarcajes >= Util.CantMaxMarcajeDiaria)
                    {
                        WaitingForm msg2 = new WaitingForm("Posee " + CantidadMarcajes + " marcajes está sobrepasando la cantidad de marcaje diaria permitida.", EnumTipoMensaje.Info);
                        msg2.ShowDialog(this);
                        msg2.Dispose();
                        msg2.Visible = false;
                        txtNumeroCarnet.Focus();
                        InicializarControles();
                        return false;
                    }

                    // Looks up an existing record for this punch. When one is found, its entry
                    // time, entry pattern and entry photo are copied into da, so Guardar receives
                    // them with the new punch.
                    DatosControlAcceso dca = ca.ObtenerAccesoPorFecha(da);

                    if (dca != null)
                    {
                        da.HoraEntrada = dca.HoraEntrada;
                        da.IdPatronEntrada = dca.IdPatronEntrada;
                        da.FotografiaEntrada = dca.FotografiaEntrada;

                        if (dca.HoraEntrada != null)
                        {
                            if (grid.Rows.Count > 0)
                                grid.Rows.Clear();

                            // True means the last punch is still within the wait threshold;
                            // nothing is saved and ProcesarMarcaje still returns true. The cast
                            // holds because HoraEntrada was checked for null.
                            if (VerificarUmbralMarcaje(dca.HoraSalida, (DateTime)dca.HoraEntrada))
                                return true;

                            // Guardar sets TipoMarcar through the ref parameter, which is read
                            // below to label the punch.
                            ca.Guardar(da, ref TipoMarcar, ModoInterdiario);
                        }
                        else
                        {
                            if (grid.Rows.Count > 0)
                                grid.Rows.Clear();

                            // Without an entry the wait is measured from the exit alone; with
                            // neither there is nothing to wait for.
                            if (VerificarUmbralMarcaje(dca.HoraSalida, dca.HoraEntrada.GetValueOrDefault()))
                                return true;

                            ca.Guardar(da, ref TipoMarcar, ModoInterdiario);
                        }
                    }
                    else
                    {
                        // No existing record: the punch is saved without a threshold check.
                        ca.Guardar(da, ref TipoMarcar, ModoInterdiario);
                    }

                    // The type name is shown in upper case, lime for ENTRADA and red for any other
                    // type.
                    lblTipoMarcaje.Text = TipoMarcar.ToString().ToUpperInvariant();

                    if (TipoMarcar == EnumTipoMarcaje.ENTRADA)
                        lblTipoMarcaje.ForeColor = Color.Lime;
                    else
                        lblTipoMarcaje.ForeColor = Color.Red;

                    lblTipoMarcaje.Refresh();

                    if (grid.Rows.Count > 0)
                        grid.Rows.Clear();

                    // Short pauses around reloading the grid, which is filled from the store after
                    // the save.
                    System.Threading.Thread.Sleep(500);
                    CargarUltimosMarcajes(Util.Tipo == "NORMAL" ? da.IdPersonal.ToString() : da.Cedula);
                    grid.Refresh();
                    System.Threading.Thread.Sleep(500);

                    return true;
                }
                catch (Exception Ex)
                {
                    // Errors after the clock check end the screen: the grid is cleared, the
                    // operation detached, the message shown, the error logged and the form
                    // disposed.
                    if (grid.Rows.Count > 0)
                        grid.Rows.Clear();
                    RemoverEventos();
                    RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "QUAROREN ", MessageBoxButtons.OK, RadMessageIcon.Error);
                    Log.Fatal("Se ha generado un error procesando marcaje de la huella dactilar.", Ex);
                    Dispose();
                    return false;
                }
            }
            catch (Exception Ex)
            {
                // Reached by errors outside the inner block, such as building ControlAcceso. It
                // shows the message and keeps the form open.
                RadMessageBox.Show("Se ha generado un error: " + Ex.Message, "QUAROREN ", MessageBoxButtons.OK, RadMessageIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns true when the time since the reference moment is within UmbralMarcaje minutes,
        /// after showing a wait dialog and resetting the screen. The reference is Salida when it
        /// has a value and Entrada otherwise. A threshold of 0 turns the check off.
        /// </summary>
        private bool VerificarUmbralMarcaje(DateTime? Salida, DateTime Entrada)
        {
            bool valida = false;
            try
            {
                if (Properties.Settings.Default.UmbralMarcaje != 0)
                {
                    DateTime fechaActual = DateTime.Now;
                    DateTime valorValidacion = Salida == null ? Entrada : (DateTime)Salida;
                    var validacionUmbral = fechaActual.Subtract(valorValidacion);

                    // UmbralMarcaje 5 gives 300000 ms. With a last exit at 10:00:00 and now
                    // 10:03:00, the span is 180000 ms and the punch is refused; at 10:06:00 it is
                    // 360000 ms and the punch is allowed. A reference in the future gives a
                    // negative span and is refused too.
                    if (validacionUmbral.TotalMilliseconds <= Properties.Settings.Default.UmbralMarcaje * 60000)
                    {
                        if (grid.Rows.Count > 0)
                            grid.Rows.Clear();

                        WaitingForm msgHuellaAntesPeriodo = new WaitingForm(string.Format("Su huella ya fue registrada, debe esperar {0} minuto(s) para poder registrarse nuevamente.", Properties.Settings.Default.UmbralMarcaje), EnumTipoMensaje.Error);
                        msgHuellaAntesPeriodo.ShowDialog(this);
                        msgHuellaAntesPeriodo.Dispose();
                        InicializarControles();
                        valida = true;
                    }
                }
                return valida;
            }
            catch (Exception Ex)
            {
                // An error before the refusal is recorded returns false, so the punch goes on.
                RadMessageBox.Show(Ex.Message, "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Error);
                return valida;
            }
        }

        /// <summary>
        /// Returns the screen to idle by clearing the grid, person fields, check mark, fingerprint
        /// and photo images, punch type and card box. It leaves txtMessage and the reader operation
        /// unchanged.
        /// </summary>
        private void InicializarControles()
        {
            if (grid.Rows.Count > 0)
                grid.Rows.Clear();
            txtIdentificacion.Text = string.Empty;
            txtNombres.Text = string.Empty;
            txtHoraMarcaje.Text = string.Empty;
            picCheck1.Visible = false;
            picHuella.Image = null;
            picFoto.Image = null;
            lblTipoMarcaje.Text = string.Empty;
            lblTipoMarcaje.Refresh();
            txtNumeroCarnet.Text = string.Empty;
        }

        /// <summary>
        /// Shows the person's id number, upper-cased names and photo; a missing photo shows the
        /// silhouette resized to 153 x 152, the size of picFoto. Card punches also replace the
        /// fingerprint image with the barcode picture and clear the grid, while fingerprint punches
        /// keep the captured image. Any error is shown and logged, and the reader is detached and
        /// the form disposed.
        /// </summary>
        private void MostrarDatosPersonal(EnumNacionalidad Nacionalidad, string Cedula, string Nombres, string Apellidos, byte[] Fotografia, bool IdentificacionDactilar)
        {
            try
            {
                txtIdentificacion.ForeColor = Color.White;
                txtIdentificacion.Text = Cedula;
                txtIdentificacion.Refresh();
                txtNombres.Text = string.Format("{0} {1}", Nombres.ToUpper(), Apellidos.ToUpper());
                txtNombres.Refresh();
                picFoto.Image = Fotografia == null ? Util.ResizeImage(Properties.Resources.Silueta, new Size(153, 152)) :
                                                     ImageHelper.GetImageFromData(Fotografia, 153, 152);
                picFoto.Refresh();

                if (IdentificacionDactilar)
                    return;

                picHuella.Image = Properties.Resources.CODE_BAR;
                picHuella.Refresh();

                if (grid.Rows.Count > 0)
                    grid.Rows.Clear();
            }
            catch (Exception Ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error mostrando información del personal.", Ex);
                RemoverEventos();
                Dispose();
            }
        }

        #endregion METODOS DE PROCESAMIENTO

        /// <summary>
        /// Opens administration while the punch screen is hidden and the reader is detached. If
        /// Cont.txt is beside the program, it goes to first-time security setup when Seguridad has
        /// no rows, and otherwise to login and, on correct credentials, the main form. Without the
        /// file it opens frmSeguridadPrincipal. Afterwards the reader is restarted and the lists
        /// reloaded, so changes made in administration apply to the next punch.
        /// </summary>
        private void btnAdministracion_Click(object sender, EventArgs e)
        {
            try
            {
                // The first command-line argument is the program path, so the file is looked up in
                // the program's own folder.
                string directorio = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]) + "\\Cont.txt";
                RemoverEventos();
                Hide();

                if (File.Exists(directorio))
                {
                    frmPrincipal frmPrincipal = new frmPrincipal();
                    frmPrincipal.userInfo = null;
                    frmLogin frmLogin = new frmLogin();
                    Seguridad seg = new Seguridad(CnCadenaConexion);

                    if (seg.Listar() == null || seg.Listar().Count == 0)
                    {
                        var frmSeguridad = new frmSeguridad(frmPrincipal, 1);
                        frmSeguridad.ShowDialog();
                        Show();
                    }
                    else
                    {
                        frmLogin.ShowDialog();
                        if (!frmLogin.CrediencialesCorrectas)
                        {
                            frmLogin.Dispose();
                            Show();
                        }
                        else
                        {
                            RemoverEventos();
                            frmPrincipal.userInfo = frmLogin.userInfo;
                            frmLogin.Dispose();
                            frmPrincipal.ShowDialog();
                            frmPrincipal.Dispose();
                            Show();
                        }
                    }
                }
                else
                {
                    RemoverEventos();
                    var frmSeguridadPrincipal = new frmSeguridadPrincipal();
                    frmSeguridadPrincipal.ShowDialog();
                    Show();
                }

                AsignarEventos();
                CargarColeccionesPersonal();
            }
            catch (Exception Ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "QUAROREN ", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error intentando cargar la pantalla principal.", Ex);
                RemoverEventos();
                Dispose();
            }
        }

        /// <summary>
        /// Connection string SPDV, read in the constructor and used whenever Util.Tipo is not
        /// NORMAL.
        /// </summary>
        string cnTienda = "";
        /// <summary>
        /// Card path: it acts only on Enter with text in the box and goes through the same
        /// ProcesarMarcaje as the fingerprint path.
        /// </summary>
        private void txtNumeroCarnet_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                String valor = txtNumeroCarnet.Text;
                if (valor.Length == 0)
                    return;

                if (e.KeyCode != Keys.Enter)
                    return;

                // Only one leading non-digit is dropped: "A12345" becomes "12345", while "AB12"
                // becomes "B12".
                if (!IsNumeric(valor.Substring(0, 1)))
                {
                    valor = valor.Substring(1, valor.Length - 1);
                }

                txtNumeroCarnet.Text = valor;

                if (ListaCarnetEmpleados == null)
                {
                    txtNumeroCarnet.Text = valor;
                    RadMessageBox.Show("No existen número de carnet con el cual comparar.", "QUAROREN ", MessageBoxButtons.OK, RadMessageIcon.Info);
                    txtNumeroCarnet.Text = "";
                    picHuella.Image = null;
                    return;
                }

                var index = -1;
                // Linear search by exact card number; with duplicate numbers the last match wins.
                for (int i = 0; i < ListaCarnetEmpleados.Count; i++)
                {
                    if (ListaCarnetEmpleados[i].NumeroCarnet == txtNumeroCarnet.Text)
                        index = i;
                }

                if (index == -1)
                {
                    txtMessage.Text = "Información de carnet no encontrada";
                    // The message stays for DuracionMensajes seconds while the UI thread sleeps,
                    // then the screen is reset.
                    System.Threading.Thread.Sleep(Properties.Settings.Default.DuracionMensajes * 1000);
                    InicializarControles();
                    txtNumeroCarnet.Text = "";
                    txtNumeroCarnet.Focus();
                    return;
                }

                //MOSTRAR INFORMACIÓN DEL PERSONAL POR CARNET
                MostrarDatosPersonal(ListaCarnetEmpleados[index].Nacionalidad, ListaCarnetEmpleados[index].Cedula, ListaCarnetEmpleados[index].Nombres, ListaCarnetEmpleados[index].Apellidos, ListaCarnetEmpleados[index].Fotografia, false);
                if (ProcesarMarcaje(index, false))
                {
                    System.Threading.Thread.Sleep(Properties.Settings.Default.DuracionMensajes * 1000);
                }
                InicializarControles();
                txtNumeroCarnet.Focus();
            }
            catch (Exception Ex)
            {
                RadMessageBox.Show("Se ha generado un error: " + Ex.Message, "QUAROREN ", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error procesando el marcaje por carnet.", Ex);
            }
        }

        #region EVENTOS PARA QUITAR EL CURSOR

        /// <summary>
        /// The caret is hidden again on each text change, on form activation and on focus, the last
        /// attached in the constructor.
        /// </summary>
        private void txtNumeroCarnet_TextChanged(object sender, EventArgs e)
        {
            try
            {
                HideCaret(txtNumeroCarnet.Handle);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        private void frmMarcaje_Activated(object sender, EventArgs e)
        {
            try
            {
                HideCaret(txtNumeroCarnet.Handle);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        protected void txtNumeroCarnet_GotFocus(object sender, EventArgs e)
        {
            try
            {
                HideCaret(txtNumeroCarnet.Handle);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        #endregion EVENTOS PARA QUITAR EL CURSOR

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The flag is set before the base closing so callbacks still in flight from the SDK
            // stop updating the form; the operation is detached and disposed.
            m_bExit = true;
            RemoverEventos();
            base.OnFormClosing(e);
        }

        private void rdUltimoMarcaje_CellValueChanged(object sender, GridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Checking the box shows the notice and writes a red note in txtIdentificacion; unchecking
        /// it empties that text and sets it back to white.
        /// </summary>
        private void rdForzarMarcajeSalida_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (rdForzarMarcajeSalida.Checked)
            {
                WaitingForm msg = new WaitingForm("El siguiente marcaje será obligatoriamente de SALIDA!!", EnumTipoMensaje.Info);
                msg.ShowDialog(this);
                msg.Dispose();
                txtIdentificacion.Text = "El siguiente marcaje será registrado como SALIDA";
                txtIdentificacion.ForeColor = Color.Red;
            }
            else
            {
                txtIdentificacion.Text = string.Empty;
                txtIdentificacion.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Runs after closing. RemoverEventos returns at once when OnFormClosing has already
        /// cleared the operation, and Application.Exit ends the application's message loops.
        /// </summary>
        private void frmMarcaje_FormClosed(object sender, FormClosedEventArgs e)
        {
            RemoverEventos();
            Application.Exit();
            this.Dispose();
        }

        /// <summary>
        /// Plays a tone through the Windows API, with freq in hertz and duration in milliseconds.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern Boolean Beep(Int32 freq, Int32 duration);

        #region METODOS ADICIONALES

        /// <summary>
        /// True when the whole text parses as an int. The card path passes a single character, so
        /// "7" is true and "A" is false.
        /// </summary>
        public static bool IsNumeric(string stringToTest)
        {
            int result;
            return int.TryParse(stringToTest, out result);
        }

        #endregion
    }
}
