// Stand-in for the UHF RFID antenna behind PGNucleo's PGLectorTarjeta (a device). The antenna is
// there when the environment variable LECTOR_TAGS names a text file; each line of it is the
// hexadecimal code of one tag in front of the antenna, read once per reading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PGNucleo {
  public class PGLectorTarjeta {
    public delegate void Delegate_TagLeido(byte[] tag);

    /// <summary>Raised on the window's thread, once for each tag read.</summary>
    public event Delegate_TagLeido TagLeido;

    public class LectorUHF { }

    Timer _Timer;
    Queue<byte[]> _Pendientes;

    public bool IniciarLectura(Type tipoLector) {
      string fichero = Environment.GetEnvironmentVariable("LECTOR_TAGS");
      if (string.IsNullOrEmpty(fichero) || !File.Exists(fichero))
        return false;

      _Pendientes = new Queue<byte[]>(File.ReadAllLines(fichero).Select(l => l.Trim()).Where(l => l.Length > 0)
        .Select(l => Enumerable.Range(0, l.Length / 2).Select(i => Convert.ToByte(l.Substring(i * 2, 2), 16)).ToArray()));
      _Timer = new Timer { Interval = 300 };
      _Timer.Tick += Leer;
      _Timer.Start();
      return true;
    }

    void Leer(object sender, EventArgs e) {
      Timer timer = _Timer;
      timer.Stop();
      if (_Pendientes.Count > 0)
        TagLeido?.Invoke(_Pendientes.Dequeue());
      // A handler may have ended the reading meanwhile.
      if (_Timer == timer)
        timer.Start();
    }

    public void FinalizarLectura() {
      _Timer?.Dispose();
      _Timer = null;
    }
  }
}
