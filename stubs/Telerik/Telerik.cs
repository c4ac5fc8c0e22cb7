// Stand-in for Telerik UI for WinForms (not served by any registry). Each Rad* type derives from
// the nearest System.Windows.Forms type and adds only the members this project's files use;
// look-only members (themes, shapes, stretch, header alignment...) are plain properties or empty
// classes. Every control cast to ISupportInitialize in designer code implements it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>
    /// A menu, status-strip or drop-down entry.
    /// </summary>
    public class RadItem : ToolStripButton
    {
        public ContentAlignment ImageAlignment { get => ImageAlign; set => ImageAlign = value; }
        public bool UseCompatibleTextRendering { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
        public bool VisibleInOverflowMenu { get; set; }

        /// <summary>
        /// Look-only: the strip sizes its items to their text.
        /// </summary>
        public new Rectangle Bounds { get; set; }
        public new bool AutoSize { get; set; }
    }

    /// <summary>
    /// The look of a control's root element; only ApplyShapeToControl, ForeColor and
    /// StretchVertically are set by the designers.
    /// </summary>
    public class RootRadElement
    {
        public bool ApplyShapeToControl { get; set; }
        public Color ForeColor { get; set; }
        public bool StretchVertically { get; set; }
    }

    public enum RadMessageIcon
    {
        None,
        Info,
        Question,
        Exclamation,
        Error
    }

    public static class RadMessageBox
    {
        private static readonly MessageBoxIcon[] Iconos = { MessageBoxIcon.None, MessageBoxIcon.Information, MessageBoxIcon.Question, MessageBoxIcon.Exclamation, MessageBoxIcon.Error };

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon = RadMessageIcon.None)
        {
            return BucleModal.Ejecutar(null, () => MessageBox.Show(text, caption, buttons, Iconos[(int)icon]));
        }

        public static void SetThemeName(string themeName)
        {
        }
    }

    /// <summary>
    /// A modal loop (a dialog or a message box) under Mono, with what Mono leaves wrong after it
    /// put right as .NET has it. A dialog that hides itself ends its loop, but the forms it
    /// disabled stay disabled: they are enabled again. Mono clears its own record of the loop a
    /// modal form runs (the field context) on the form it enables last; an enclosing modal form
    /// left without it takes the focus back from every window it did not open (the installation
    /// assistant took no typing): it is put back. Application.Exit (and so Restart) ends only the
    /// innermost loop and leaves the process waiting in the others: once it has closed the forms,
    /// the end of a loop ends the process.
    /// </summary>
    internal static class BucleModal
    {
        private static readonly System.Reflection.FieldInfo Bucle = typeof(Form).GetField("context", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        /// <summary>
        /// Set when Application.Exit closes a form.
        /// </summary>
        internal static bool Saliendo;

        internal static DialogResult Ejecutar(Form modal, Func<DialogResult> mostrar)
        {
            var habilitados = new System.Collections.Generic.List<Form>();
            var bucles = new System.Collections.Generic.List<object>();
            foreach (Form formulario in Application.OpenForms)
                if (formulario != modal && formulario.Enabled)
                {
                    habilitados.Add(formulario);
                    bucles.Add(Bucle?.GetValue(formulario));
                }
            DialogResult resultado = mostrar();
            if (Saliendo)
                Environment.Exit(0);
            for (int i = 0; i < habilitados.Count; i++)
                if (!habilitados[i].IsDisposed)
                {
                    habilitados[i].Enabled = true;
                    Bucle?.SetValue(habilitados[i], bucles[i]);
                }
            return resultado;
        }
    }

    public enum BorderStyle
    {
        None,
        FixedSingle
    }

    public class EllipseShape
    {
    }

    public class CustomShape
    {
    }
}

namespace Telerik.WinControls.OldShapeEditor
{
    public class CustomShape
    {
    }
}

// Telerik.WinControls.Data, UI.Localization and UI.Data each hold one empty type only so that the
// using directives of frmDetalleHuellas, frmReportes and frmMarcaje resolve.
namespace Telerik.WinControls.Data
{
    public enum ListSortDirection
    {
    }
}

namespace Telerik.WinControls.Themes
{
    public class TelerikMetroTheme : Component
    {
    }

    public class Office2019LightTheme : Component
    {
    }
}

namespace Telerik.WinControls.UI.Primitives
{
    public enum HeaderAlignment
    {
        Near,
        Center,
        Far
    }
}

namespace Telerik.WinControls.UI.Localization
{
    public class RadGridLocalizationProvider
    {
    }
}

namespace Telerik.WinControls.UI.Data
{
    public class RadListDataItemCollection
    {
    }
}

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        /// <summary>
        /// A modal form that disposes itself from its own handler is closed instead: under Mono
        /// a modal form disposed inside its loop leaves that loop waiting for ever.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Modal && Visible)
            {
                Close();
                return;
            }
            base.Dispose(disposing);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            BucleModal.Saliendo |= e.CloseReason == CloseReason.ApplicationExitCall;
            base.OnFormClosing(e);
        }

        public new DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        /// <summary>
        /// As in .NET, a modal form that hides itself ends its dialog and its caller goes on.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            return BucleModal.Ejecutar(this, () => base.ShowDialog(owner));
        }

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Shows its text without the HTML-like markup Telerik labels render.
    /// </summary>
    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel()
        {
            AutoSize = true;
        }

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }

        public override string Text
        {
            get => base.Text;
            set => base.Text = value == null ? null : Regex.Replace(value.Replace("<br>", "\n"), "<[^>]*>", "");
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButtonElement
    {
        private readonly Control _control;
        private readonly ToolTip _toolTip = new ToolTip();

        public RadButtonElement(Control control)
        {
            _control = control;
        }

        public string ToolTipText
        {
            get => _toolTip.GetToolTip(_control);
            set => _toolTip.SetToolTip(_control, value);
        }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public RadButton()
        {
            ButtonElement = new RadButtonElement(this);
        }

        public string ThemeName { get; set; }
        public ContentAlignment ImageAlignment { get => ImageAlign; set => ImageAlign = value; }
        public bool ShowItemToolTips { get; set; }
        public RadButtonElement ButtonElement { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public RadTextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string ThemeName { get; set; }
        public string NullText { get; set; }

        public new Telerik.WinControls.BorderStyle BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? Telerik.WinControls.BorderStyle.None : Telerik.WinControls.BorderStyle.FixedSingle;
            set => base.BorderStyle = value == Telerik.WinControls.BorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBoxControl : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangedEventArgs : EventArgs
    {
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public event StateChangedEventHandler ToggleStateChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs());
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum RadDropDownStyle
    {
        DropDown,
        DropDownList
    }

    public class RadListDataItem
    {
        public string Text { get; set; }
        public override string ToString() => Text;
    }

    /// <summary>
    /// A combo box whose Text keeps what was set while no item is selected (as "&lt;Seleccione&gt;"),
    /// the way the forms test for "nothing chosen".
    /// </summary>
    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        private string _textoSinSeleccion;

        public RadDropDownList()
        {
            base.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public string ThemeName { get; set; }
        public string AutoCompleteDisplayMember { get; set; }
        public string AutoCompleteValueMember { get; set; }
        public bool DropDownAnimationEnabled { get; set; }

        public new RadDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
            set => base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public override string Text
        {
            get => SelectedIndex < 0 && base.DropDownStyle == ComboBoxStyle.DropDownList ? _textoSinSeleccion ?? "" : base.Text;
            set
            {
                _textoSinSeleccion = value;
                base.Text = value;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadGroupBoxContentPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        private RadGroupBoxContentPanel _contentPanel;

        /// <summary>
        /// Created when a designer first places controls in it.
        /// </summary>
        public RadGroupBoxContentPanel ContentPanel
        {
            get
            {
                if (_contentPanel == null)
                {
                    _contentPanel = new RadGroupBoxContentPanel();
                    Controls.Add(_contentPanel);
                }
                return _contentPanel;
            }
        }

        public string ThemeName { get; set; }
        public string HeaderText { get => Text; set => Text = value; }
        public Telerik.WinControls.UI.Primitives.HeaderAlignment HeaderAlignment { get; set; }
        public Padding HeaderMargin { get; set; }
        public ContentAlignment FooterTextAlignment { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum ClockDisplayType
    {
        Digital
    }

    public class RadClockElement
    {
        public ClockDisplayType ClockDisplayType { get; set; }
        public Color ForeColor { get; set; }
        public Size MinimumSize { get; set; }
    }

    public class DigitalClockSettings
    {
        public bool ShowSeconds { get; set; }
        public string TimeFormat { get; set; } = "T";
    }

    /// <summary>
    /// A label that shows the current time in DigitalClockSettings.TimeFormat, once a second.
    /// </summary>
    public class RadClock : Label, ISupportInitialize
    {
        private readonly Timer _timer = new Timer { Interval = 1000 };

        public RadClock()
        {
            _timer.Tick += (s, e) => Text = DateTime.Now.ToString(DigitalClockSettings.TimeFormat);
            _timer.Start();
        }

        public RadClockElement ClockElement { get; } = new RadClockElement();
        public DigitalClockSettings DigitalClockSettings { get; } = new DigitalClockSettings();

        /// <summary>
        /// As Telerik's digital clock does, the time is drawn smaller when it does not fit the box.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var medida = e.Graphics.MeasureString(Text, Font);
            var escala = Math.Min(1, Math.Min(Width / medida.Width, Height / medida.Height));
            using (var letra = new Font(Font.FontFamily, Font.Size * escala, Font.Style))
                TextRenderer.DrawText(e.Graphics, Text, letra, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabelElement : RadItem
    {
    }

    public class CommandBarSeparator : RadItem
    {
        public CommandBarSeparator()
        {
            Enabled = false;
            Text = "|";
        }
    }

    public class RadMenuItem : RadItem
    {
    }

    public class RadMenu : MenuStrip, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadStatusStrip : StatusStrip, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A button that opens its Items as a menu. The menu is made when the button is clicked (a
    /// drop-down made earlier takes the active form as its owner under Mono, which a form that
    /// disposes itself before opening the next one breaks).
    /// </summary>
    public class RadDropDownButton : Button, ISupportInitialize
    {
        public System.Collections.Generic.List<RadItem> Items { get; } = new System.Collections.Generic.List<RadItem>();
        public string ThemeName { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var menu = new ContextMenuStrip();
            menu.Items.AddRange(Items.ToArray());
            menu.Show(this, new Point(0, Height));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// The tiles of the main menu: a panorama of groups, each a titled box of tile buttons.
    /// </summary>
    public class RadPanorama : FlowLayoutPanel, ISupportInitialize
    {
        public Control.ControlCollection Groups => Controls;
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TileGroupElement : GroupBox
    {
        private readonly FlowLayoutPanel _tiles = new FlowLayoutPanel { Dock = DockStyle.Fill };

        public TileGroupElement()
        {
            Controls.Add(_tiles);
        }

        public Control.ControlCollection Items => _tiles.Controls;
    }

    public class RadLiveTileElement : Button
    {
        public RadLiveTileElement()
        {
            Size = new Size(150, 90);
            TextImageRelation = TextImageRelation.ImageAboveText;
        }
    }

    public class TableViewDefinition
    {
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class GridViewCellEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A column of the grid seen through Telerik's names.
    /// </summary>
    public class GridViewDataColumn
    {
        private readonly DataGridViewColumn _column;

        public GridViewDataColumn(DataGridViewColumn column)
        {
            _column = column;
        }

        public bool IsVisible { get => _column.Visible; set => _column.Visible = value; }
        public int Width { get => _column.Width; set => _column.Width = value; }

        public ContentAlignment TextAlignment
        {
            get => (ContentAlignment)_column.DefaultCellStyle.Alignment;
            set => _column.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)value;
        }
    }

    public class GridViewColumnCollection
    {
        private readonly DataGridView _grid;

        public GridViewColumnCollection(DataGridView grid)
        {
            _grid = grid;
        }

        /// <summary>
        /// Mono's grid makes its columns again when its handle is made, losing what was set on
        /// them, so the handle is made before a column is handed out. Mono's grid makes no column
        /// for binary or list properties (which it does not show); such a name gets a column
        /// outside the grid.
        /// </summary>
        public GridViewDataColumn this[string name]
        {
            get
            {
                _ = _grid.Handle;
                return new GridViewDataColumn(_grid.Columns[name] ?? new DataGridViewTextBoxColumn { Name = name });
            }
        }
    }

    public class GridViewTemplate : ISupportInitialize
    {
        private readonly DataGridView _grid;

        public GridViewTemplate(DataGridView grid)
        {
            _grid = grid;
            Columns = new GridViewColumnCollection(grid);
        }

        public GridViewColumnCollection Columns { get; }
        public bool AllowAddNewRow { get => _grid.AllowUserToAddRows; set => _grid.AllowUserToAddRows = value; }
        public bool AllowDeleteRow { get => _grid.AllowUserToDeleteRows; set => _grid.AllowUserToDeleteRows = value; }
        public bool AllowRowResize { get => _grid.AllowUserToResizeRows; set => _grid.AllowUserToResizeRows = value; }
        public bool AllowColumnReorder { get => _grid.AllowUserToOrderColumns; set => _grid.AllowUserToOrderColumns = value; }
        public bool ShowRowHeaderColumn { get => _grid.RowHeadersVisible; set => _grid.RowHeadersVisible = value; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public bool EnableFocusedCellHighlight { get; set; }
        public bool EnableGrouping { get; set; }
        public TableViewDefinition ViewDefinition { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadGridView : DataGridView, ISupportInitialize
    {
        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate(this);
            AllowUserToAddRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            base.CellValueChanged += (s, e) => CellValueChanged?.Invoke(this, new GridViewCellEventArgs());
        }

        public new event GridViewCellEventHandler CellValueChanged;
        public GridViewTemplate MasterTemplate { get; }
        public string ThemeName { get; set; }
        public Image RowHeaderImage { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowNoDataText { get; set; }
        public bool EnableFiltering { get; set; }

        /// <summary>
        /// Mono's grid paints only from the message loop; the clock-in screen refreshes it while
        /// its thread waits, so Refresh paints at once.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            using (var grafico = CreateGraphics())
                OnPaint(new PaintEventArgs(grafico, ClientRectangle));
        }

        /// <summary>
        /// Commits a cell still being edited.
        /// </summary>
        public void CloseEditor()
        {
            EndEdit();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
