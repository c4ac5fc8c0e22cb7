// Stand-in for FastReport (not served by any registry; a report renderer). Report keeps the
// registered data; Show opens a plain window with the first registered table in a grid (the
// report's definition and parameters are not rendered). DevComponents.DotNetBar.Wizard is an
// empty control.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FastReport
{
    public class Report : IDisposable
    {
        private readonly List<DataTable> _tablas = new List<DataTable>();

        public void RegisterData(DataSet data, string name)
        {
            _tablas.AddRange(data.Tables.Cast<DataTable>());
        }

        public void LoadFromString(string definicion)
        {
        }

        public void SetParameterValue(string nombre, object valor)
        {
        }

        public void Show(bool modal)
        {
            var ventana = new Form { Text = "Reporte", Width = 800, Height = 600 };
            ventana.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, DataSource = _tablas.Count > 0 ? _tablas[0] : null });
            if (modal)
                ventana.ShowDialog();
            else
                ventana.Show();
        }

        public void Print()
        {
            Show(true);
        }

        public void Dispose()
        {
        }
    }
}

namespace FastReport.DevComponents.DotNetBar
{
    public class Wizard : Control
    {
    }
}
