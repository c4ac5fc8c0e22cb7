// Device stand-in for the Futronic fingerprint SDK (Futronic.SDKHelper), a reader that cannot be
// had here. A capture is the bytes of a file that appears in the folder named by the
// FUTRONIC_STANDIN environment variable; with the variable unset the reader reports
// RETCODE_DEVICE_NOT_CONNECTED. Events are raised on the caller's synchronization context.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;

namespace Futronic.SDKHelper
{
    public enum FTR_PROGRESS
    {
    }

    public enum VersionCompatible
    {
        ftr_version_compatible
    }

    public delegate void OnPutOnHandler(FTR_PROGRESS Progress);
    public delegate void OnTakeOffHandler(FTR_PROGRESS Progress);
    public delegate void UpdateScreenImageHandler(Bitmap hBitmap);
    public delegate void OnGetBaseTemplateCompleteHandler(bool bSuccess, int nRetCode);
    public delegate void OnEnrollmentCompleteHandler(bool bSuccess, int nRetCode);

    public class FtrIdentifyRecord
    {
        public byte[] KeyValue { get; set; }
        public byte[] Template { get; set; }
    }

    public abstract class FutronicSdkBase : IDisposable
    {
        public const int RETCODE_OK = 0;
        public const int RETCODE_DEVICE_NOT_CONNECTED = 4;

        private volatile bool _disposed;

        public event OnPutOnHandler OnPutOn;
        public event OnTakeOffHandler OnTakeOff;
        public event UpdateScreenImageHandler UpdateScreenImage;

        public bool FakeDetection { get; set; }
        public bool FFDControl { get; set; }
        public int FARN { get; set; }
        public VersionCompatible Version { get; set; }

        /// <summary>
        /// Waits on a worker thread for the next capture file, then hands its bytes to
        /// completar on the caller's context (false and not-connected when there is no reader).
        /// </summary>
        protected void Capturar(Action<bool, int, byte[]> completar)
        {
            var contexto = SynchronizationContext.Current ?? new SynchronizationContext();
            var carpeta = Environment.GetEnvironmentVariable("FUTRONIC_STANDIN");
            new Thread(() =>
            {
                if (string.IsNullOrEmpty(carpeta))
                {
                    contexto.Post(_ => completar(false, RETCODE_DEVICE_NOT_CONNECTED, null), null);
                    return;
                }
                string archivo = null;
                while (!_disposed && archivo == null)
                {
                    archivo = Directory.Exists(carpeta) ? Directory.GetFiles(carpeta).OrderBy(File.GetLastWriteTimeUtc).FirstOrDefault() : null;
                    if (archivo == null)
                        Thread.Sleep(200);
                }
                if (_disposed)
                    return;
                Thread.Sleep(100);
                var captura = File.ReadAllBytes(archivo);
                contexto.Post(_ =>
                {
                    if (_disposed)
                        return;
                    OnPutOn?.Invoke(default);
                    UpdateScreenImage?.Invoke(new Bitmap(160, 200));
                    OnTakeOff?.Invoke(default);
                    completar(true, RETCODE_OK, captura);
                }, null);
                File.Delete(archivo);
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _disposed = true;
        }
    }

    public class FutronicIdentification : FutronicSdkBase
    {
        private byte[] _captura;

        public event OnGetBaseTemplateCompleteHandler OnGetBaseTemplateComplete;

        public void GetBaseTemplate()
        {
            Capturar((exito, codigo, captura) =>
            {
                _captura = captura;
                OnGetBaseTemplateComplete?.Invoke(exito, codigo);
            });
        }

        /// <summary>
        /// Compares the captured template with each record's; nIndex comes back as the matching
        /// position, or -1.
        /// </summary>
        public int Identification(FtrIdentifyRecord[] records, ref int nIndex)
        {
            var captura = _captura;
            nIndex = Array.FindIndex(records, r => r != null && r.Template != null && captura != null && r.Template.SequenceEqual(captura));
            return RETCODE_OK;
        }
    }

    /// <summary>
    /// Enrolment works as identification: the captured bytes become the template.
    /// </summary>
    public class FutronicEnrollment : FutronicSdkBase
    {
        public event OnEnrollmentCompleteHandler OnEnrollmentComplete;

        public byte[] Template { get; private set; }

        public void Enrollment()
        {
            Capturar((exito, codigo, captura) =>
            {
                Template = captura;
                OnEnrollmentComplete?.Invoke(exito, codigo);
            });
        }
    }
}
