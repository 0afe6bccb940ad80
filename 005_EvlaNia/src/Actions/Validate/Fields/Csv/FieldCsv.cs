using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using MiroNor;
using EvlaNia.Actions.Validate.Fields.Csv.Column;
using EvlaNia.Actions.Validate.Fields.Database;
using EvlaNia.Actions.Validate.Fields.Date;
using EvlaNia.Actions.Validate.Fields.Number;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Properties;
using EvlaNia.Text;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CsvText = EvlaNia.Actions.Extract.Format.CSV.Types.CsvText;
namespace EvlaNia.Actions.Validate.Fields.Csv
{
    public class FieldCsv : XtraUserControl, IValidateControlBase
    {
        #region Public event
        public event EventHandler FocusChanged;
        public event EventHandler RowChanged;
        public event EventHandler ColumnChanged;
        public event EventHandler ValueChanged;
        public event EventHandler HighlightChanged;
        public event EventHandler CheckChanged;

        #endregion

        #region Dependency between value and text in fields

        public override string Text
        {
            get
            {
                throw new Exception($"{nameof(FieldCsv)}.{nameof(Text)}"); // These fields get their text through FieldValue.Value
            }

            set
            {
                throw new Exception($"{nameof(FieldCsv)}.{nameof(Text)}=");
            }
        }

        private readonly IDictionary<Guid, object> m_Share;

        private readonly ServerInfo m_ServerInfo;

        private FieldValue m_Value = new FieldValue();

        private readonly string m_Delimiter;

        private bool m_HideIfNotFocused;

        private bool m_EnsureOneLine;

        private readonly IDictionary<Guid, FieldValue> m_FieldValues;

        public FieldValue Value
        {
            get
            {
                ValidateCsv.WriteTempLog($"FC.Value.Get:{m_Value.Value.Text(" ")}\r\n", toLogFile: false);

                return m_Value;
            }
            set
            {
                txtValue.Nodes.Clear();
                m_HandleFocusedNodeChanged = false;

                if (value.Value.Lines.Count == 0 && m_EnsureOneLine)
                {
                    value.Value.AddLine(new Line(m_Delimiter));
                }

                if (0 < value.Value.Lines.Count)
                {
                    using (var memoryStream = new System.IO.MemoryStream())
                    {
                        var delimiter = EvlaNia.MetaServer.CsvParser.Delimiter(value.Value.Lines[0].Text(trim: true));

                        var streamWriter = new System.IO.StreamWriter(memoryStream, System.Text.Encoding.UTF8);
                        streamWriter.WriteLine(value.Value.Text("\r\n", "", " ", true));

                        streamWriter.Flush();
                        memoryStream.Position = 0;
                        using (var streamReader = new System.IO.StreamReader(memoryStream))
                        {
                            var numberOfValues = txtValue.Columns.Count - 1;
                            var lineNumber = 0;
                            foreach (var listOfcsvValues in EvlaNia.MetaServer.CsvParser.ParseEx(streamReader, delimiter, '"', numberOfValues))
                            {
                                var node = txtValue.AppendNode(null, -1, new LineInfo
                                {
                                    SourceInfo = value.Value.Lines[lineNumber].SourceInfo(),
                                    Valid = new Validity[numberOfValues],
                                    HasBeenFocused = new bool[numberOfValues],
                                    HasEqualSign = new bool[numberOfValues],
                                });
                                var lineInfo = (LineInfo)node.Tag;

                                if (null != m_FieldData)
                                {
                                    lineInfo.HasBeenFocused = m_FieldData.HasBeenFocused(lineNumber, numberOfValues);
                                }

                                IDictionary<Guid, FieldValue> columnValues = new Dictionary<Guid, FieldValue>();
                                for (var valueIndex = 0; valueIndex < numberOfValues; valueIndex++)
                                {
                                    var column = (ICsvColumn)txtValue.Columns[valueIndex + 1].Tag;
                                    columnValues.Add(column.FieldId, new FieldValue(new Block(listOfcsvValues[valueIndex].Value, null)));
                                }

                                for (var valueIndex = 0; valueIndex < numberOfValues; valueIndex++)
                                {
                                    var csvValue = listOfcsvValues[valueIndex];

                                    var column = (ICsvColumn)txtValue.Columns[valueIndex + 1].Tag;
                                    if (column is CsvColumnCheckBox)
                                    {
                                        if (bool.TryParse(csvValue.Value, out var boolValue))
                                        {
                                            node[valueIndex + 1] = boolValue;
                                        }
                                    }
                                    else
                                    {
                                        node[valueIndex + 1] = csvValue.Value;
                                    }

                                    var col = txtValue.Columns[valueIndex + 1];
                                    if (!col.Visible || col.OptionsColumn.ReadOnly || (!column.AlwaysCheck && !(column.CheckIfBlank && 0 == csvValue.Value.Length) && !(column.CheckIfNotBlank && 0 < csvValue.Value.Length) && !column.CheckIfNoMatch))
                                    {
                                        lineInfo.HasBeenFocused[valueIndex] = true;
                                    }

                                    var valid = IsValid(columnValues, lineInfo, valueIndex, csvValue.Value);
                                    lineInfo.Valid[valueIndex] = valid;
                                    lineInfo.HasEqualSign[valueIndex] = csvValue.HasEqualSign || (column is CsvText csvText && csvText.Excel);
                                }
                                ++lineNumber;
                            }
                            txtValue.OptionsView.AutoWidth = false;
                            txtValue.BestFitColumns();
                            txtValue.OptionsView.AutoWidth = true;
                        }
                    }

                }

                ValidateCsv.WriteTempLog($"FC.Value.Set:{value.Value.Text(" ")}\r\n", toLogFile: false);
                m_Value = new FieldValue(value.Value);
                ValidateCsv.WriteTempLog("FC.ForceInitialize-before\r\n", toLogFile: false);
                txtValue.ForceInitialize();
                ValidateCsv.WriteTempLog("FC.ForceInitialize-after\r\n", toLogFile: false);
                m_HandleFocusedNodeChanged = true;
            }
        }

        private IDictionary<Guid, FieldValue> ColumnValues(TreeListNode node)
        {
            var numberOfColumns = txtValue.Columns.Count - 1;
            IDictionary<Guid, FieldValue> columnValues = new Dictionary<Guid, FieldValue>();
            for (var columnIndex = 0; columnIndex < numberOfColumns; columnIndex++)
            {
                var column = (ICsvColumn)txtValue.Columns[columnIndex + 1].Tag;
                columnValues.Add(column.FieldId, new FieldValue(new Block((node[columnIndex + 1] ?? "").ToString(), null)));
            }

            return columnValues;
        }
        private Validity IsValid(IDictionary<Guid, FieldValue> columnValues, LineInfo lineInfo, int valueIndex, string value)
        {
            var valid = Validity.Valid;
            if (txtValue.Columns[valueIndex + 1].Visible && !txtValue.Columns[valueIndex + 1].OptionsColumn.ReadOnly)
            {
                value = value ?? "";
                var columnIndex = valueIndex + 1;
                var column = (ICsvColumn)txtValue.Columns[columnIndex].Tag;

                var hasBeenFocused = lineInfo.HasBeenFocused[valueIndex];
                if (!hasBeenFocused && (column.AlwaysCheck || ((column.CheckIfBlank && 0 == value.Length) || (column.CheckIfNotBlank && 0 < value.Length))))
                {
                    valid = Validity.NotChecked;
                }

                var error = ((ICsvColumn)txtValue.Columns[columnIndex].Tag).Error(
                    m_Share,
                    m_ServerInfo,
                    m_FieldValues,
                    columnValues,
                    value);
                if (" " + Resources.Error_MustBeValidated == error)
                {
                    if (!hasBeenFocused)
                    {
                        return Validity.NotChecked;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(error))
                    {
                        valid = Validity.Invalid;
                    }
                }
            }

            return valid;
        }

        public void SetValid(Point errorCell, Validity valid)
        {
            if (-1 != errorCell.X)
            {
                ((LineInfo)txtValue.Nodes[errorCell.Y].Tag).Valid[errorCell.X] = valid;
            }
        }

        public void HaveAllBeenFocused()
        {
            foreach (TreeListNode node in txtValue.Nodes)
            {
                var lineInfo = (LineInfo)node.Tag;
                var count = lineInfo.HasBeenFocused.Length;
                for (var valueIndex = 0; valueIndex < count; valueIndex++)
                {
                    lineInfo.HasBeenFocused[valueIndex] = true;
                }
            }
            Invalidate();
        }

        public bool HasBeenFocused(int x, int y)
        {
            var lineInfo = (LineInfo)txtValue.Nodes[y].Tag;

            return lineInfo.HasBeenFocused[x];
        }
        public IFieldData FieldData
        {
            get
            {
                var widths = new List<byte[]>();
                var columnCount = txtValue.Columns.Count - 1;
                foreach (TreeListNode node in txtValue.Nodes)
                {
                    var lineInfo = (LineInfo)node.Tag;
                    var width = new byte[columnCount];
                    for (var col = 1; col <= columnCount; col++)
                    {
                        var i = col - 1;
                        width[i] = (byte)(lineInfo.HasBeenFocused[i] == true ? 1 : 0);
                    }
                    widths.Add(width);
                }

                return new FieldDataCsv(widths.ToArray());
            }
        }

        public void FocusForceTabStop()
        {
            var tabStop = TabStop;
            TabStop = this.txtValue.TabStop = true;
            Focus();
            TabStop = this.txtValue.TabStop = tabStop;
        }

        public void FocusCell(Point cell)
        {
            if (-1 != cell.X)
            {
                if (txtValue.FocusedNode == txtValue.Nodes[cell.Y])
                { // a CellValueChanged event is occurring - but later, in the same thread, an event to the same effect is fired.
                    txtValue.FocusedNode = null;
                }

                txtValue.FocusedNode = txtValue.Nodes[cell.Y];
                txtValue.FocusedColumn = txtValue.Columns[cell.X + 1];
                ((LineInfo)txtValue.FocusedNode.Tag).HasBeenFocused[cell.X] = true;
            }
            txtValue.ShowEditor();
        }

        #endregion

        #region Technical - internal
        private readonly TreeList[] m_List = new TreeList[0];
        public FieldCsv()
        {
            InitializeComponent();
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            m_List = new TreeList[] { this.txtSmall, this.txtMedium, this.txtLarge };
            foreach (var tree in m_List)
            {
                tree.ForceInitialize();
            }
        }


        public FieldCsv(
            IDictionary<Guid, object> share,
            ServerInfo serverInfo,
            int tabIndex,
            string label,
            bool readOnly,
            bool hideIfNotFocused,
            IDictionary<Guid, FieldValue> fieldValues,
            int lineCount,
            FieldValue value,
            Validity validity,
            IFieldData data,
            string delimiter,
            ICsvColumn[] columns,
            bool ensureOneLine) : this()
        {
            this.TabIndex = tabIndex;
            m_HideIfNotFocused = hideIfNotFocused;
            m_EnsureOneLine = ensureOneLine;
            m_Share = share;
            m_ServerInfo = serverInfo;

            Tag = txtLabel.Text = label.TrimEnd(':') + ":";
            btnCsvPack.Enabled = !readOnly;
            btnCsvPack.Enabled = false;

            m_Delimiter = delimiter;
            var col = 0;

            m_ColNumber = new TreeListColumn
            {
                Visible = true,
                VisibleIndex = col++,
                Width = 30
            };
            m_ColNumber.OptionsColumn.AllowEdit = false;
            m_ColNumber.OptionsColumn.AllowFocus = false;
            m_ColNumber.OptionsColumn.ReadOnly = true;
            m_ColNumber.OptionsColumn.AllowMove = false;
            m_ColNumber.OptionsColumn.AllowSort = false;
            m_ColNumber.OptionsColumn.FixedWidth = true;
            m_ColNumber.OptionsFilter.AllowFilter = false;
            m_ColNumber.AppearanceCell.Options.UseTextOptions = true;
            m_ColNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;

            txtValue.Columns.Add(m_ColNumber);
            txtValue.ShowButtonMode = ShowButtonModeEnum.ShowAlways;

            this.m_FieldValues = fieldValues;

            foreach (var column in columns)
            {
                TreeListColumn cl;

                var database = column as CsvColumnDatabase;
                if (null != database)
                {
                    var databaseEdit = new DatabaseEdit(share, serverInfo, database, fieldValues, txtValueCompact);
                    databaseEdit.EditValueChanged += columnEdit_EditValueChanged;
                    databaseEdit.ValueChanged += new EventHandler(columnEdit_ValueChanged);
                    databaseEdit.Enter += columnEdit_Enter;
                    databaseEdit.Leave += columnEdit_Leave;
                    databaseEdit.Focus += columnEdit_Focus;
                    databaseEdit.OpenPopup += columnEdit_OpenPopup;
                    databaseEdit.ClosePopup += columnEdit_ClosePopup;

                    cl = new TreeListColumn
                    {
                        Caption = column.Name,
                        Visible = column.Enabled,
                        Tag = column,
                        ColumnEdit = databaseEdit
                    };
                }
                else
                {
                    var date = column as CsvColumnDate;
                    if (null != date)
                    {
                        var dateEdit = new RepositoryItemComboBox
                        {
                            AutoHeight = false,
                            CharacterCasing = column.Uppercase ? CharacterCasing.Upper : CharacterCasing.Normal,
                            Tag = new object[] { date }
                        };

                        dateEdit.Buttons.Clear();
                        if (date.Calculated)
                        {
                            dateEdit.Buttons.AddRange(
                                new EditorButton[]
                                   {
                                        new EditorButton(ButtonPredefines.Glyph, Resources.EditCalculate_14, new SuperToolTip())
                                   });
                            dateEdit.ButtonClick += DateEdit_ButtonClick;
                        }
                        dateEdit.EditValueChanged += columnEdit_EditValueChanged;
                        dateEdit.Enter += columnEdit_Enter;
                        dateEdit.Leave += columnEdit_Leave;

                        cl = new TreeListColumn
                        {
                            Caption = column.Name,
                            Visible = column.Enabled,
                            Tag = column,
                            ColumnEdit = dateEdit
                        };
                    }
                    else
                    {
                        var number = column as CsvColumnNumber;
                        if (null != number)
                        {
                            var numberEdit = new RepositoryItemComboBox
                            {
                                AutoHeight = false,
                                Tag = new object[]
                            {
                                number,
                                ((ICalculateNumber)TextDeserializer.Deserialize(
                                    number.CalculateSettings,
                                    number.CalculateNumber,
                                    new ISerializable[] { new CalculateDateDifferenceSettings(), new CalculateNumberSettings() }))
                            }
                            };

                            numberEdit.Buttons.Clear();
                            if (number.Calculated)
                            {
                                numberEdit.Buttons.AddRange(
                                    new EditorButton[]
                                   {
                                        new EditorButton(ButtonPredefines.Glyph, Resources.EditCalculate_14, new SuperToolTip())
                                   });
                                numberEdit.ButtonClick += NumberEdit_ButtonClick;
                            }
                            numberEdit.EditValueChanged += columnEdit_EditValueChanged;
                            numberEdit.Enter += columnEdit_Enter;
                            numberEdit.Leave += columnEdit_Leave;

                            cl = new TreeListColumn
                            {
                                Caption = column.Name,
                                Visible = column.Enabled,
                                Tag = column,
                                ColumnEdit = numberEdit
                            };
                        }
                        else
                        {
                            var checkBoxColumn = column as CsvColumnCheckBox;
                            if (null != checkBoxColumn)
                            {
                                var checkBox = new RepositoryItemCheckEdit
                                {
                                    AutoHeight = false,
                                    Tag = new object[]
                                    {
                                        checkBoxColumn
                                    }
                                };
                                checkBox.EditValueChanged += columnEdit_EditValueChanged;
                                checkBox.Enter += columnEdit_Enter;
                                checkBox.Leave += columnEdit_Leave;
                                checkBox.CheckStateChanged += columnEdit_CheckStateChange;

                                cl = new TreeListColumn
                                {
                                    Caption = column.Name,
                                    Visible = column.Enabled,
                                    Tag = column,
                                    ColumnEdit = checkBox
                                };
                            }
                            else
                            {
                                var text = new RepositoryItemComboBox
                                {
                                    AutoHeight = false,
                                    CharacterCasing = column.Uppercase ? CharacterCasing.Upper : CharacterCasing.Normal,
                                    Tag = new object[]
                                {
                                    column
                                }
                                };

                                text.Buttons.Clear();

                                text.EditValueChanged += columnEdit_EditValueChanged;
                                text.Enter += columnEdit_Enter;
                                text.Leave += columnEdit_Leave;

                                cl = new TreeListColumn
                                {
                                    Caption = column.Name,
                                    Visible = column.Enabled,
                                    Tag = column,
                                    ColumnEdit = text
                                };
                            }
                        }
                    }
                }

                if (column.Enabled)
                {
                    cl.VisibleIndex = col++;
                }
                cl.OptionsColumn.ReadOnly = readOnly || column.View == FieldView.ReadOnly;
                cl.OptionsColumn.AllowMove = false;
                cl.OptionsColumn.AllowSort = false;
                cl.OptionsFilter.AllowFilter = false;
                if (column.AlignRight)
                {
                    cl.AppearanceCell.Options.UseTextOptions = true;
                    cl.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                }

                txtValue.Columns.Add(cl);
            }

            var options = txtValue.OptionsBehavior;

            TabStop = txtValue.TabStop = !readOnly;
            options.Editable = !readOnly;

            m_LabelTop = new[] { txtLabel.Top, txtLabelCompact.Top };
            m_ValueTop = new[] { txtBorder.Top, txtValueCompact.Top };
            m_BottomMargin = new[] { Height - txtBorder.Bottom, 0 };
            m_LineCount = lineCount;
            m_Font = new[] { new Font(this.Font.FontFamily, this.Font.Size), new Font(this.Font.FontFamily, this.Font.Size * 1.25F), new Font(this.Font.FontFamily, this.Font.Size * 1.5F) };
            m_FontBold = new[] { new Font(m_Font[0], FontStyle.Bold), new Font(m_Font[1], FontStyle.Bold), new Font(m_Font[2], FontStyle.Bold) };

            m_FieldData = data as FieldDataCsv;

            Value = value;
            Valid = validity;

            LookAndFeel.StyleChanged += new EventHandler(lookAndFeel_StyleChanged);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var columnEdit = txtValue.Columns[txtValue.FocusedColumn.AbsoluteIndex];
            {
                var databaseEdit = columnEdit.ColumnEdit as DatabaseEdit;
                if (null != databaseEdit && databaseEdit.ProcessCmdKey(keyData))
                {
                    return true;
                }

                switch (keyData)
                {
                    case Keys.Enter:
                    case Keys.Enter | Keys.Shift:
                    case Keys.Enter | Keys.Alt:
                        {
                            if (!Validate(ColumnValues(txtValue.FocusedNode), (ICsvColumn)columnEdit.Tag, databaseEdit, false))
                            {
                                FocusCell(ErrorCell);
                                return true;
                            }
                        }
                        break;
                    case Keys.Escape:
                        txtValue.CloseEditor();
                        return true; // ... otherwise the line will not be un-edited
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private bool Validate(IDictionary<Guid, FieldValue> columnValues, ICsvColumn column, DatabaseEdit databaseEdit, bool duplicate)
        {
            Console.WriteLine($"Validate {databaseEdit == null}");
            if (!Visible)
            {
                return false;
            }

            var focusedNode = txtValue.FocusedNode;
            var focusedColumn = txtValue.FocusedColumn.AbsoluteIndex - 1;

            if (column.Enabled)
            {
                txtValue.CloseEditor();
                if (null != databaseEdit)
                {
                    focusedNode[focusedColumn + 1] = databaseEdit.Text;
                    var focusedLineInfo = ((LineInfo)focusedNode.Tag);
                    focusedLineInfo.HasBeenFocused[focusedColumn] = true;
                    IDictionary<Guid, FieldValue> mappedValues = new Dictionary<Guid, FieldValue>();
                    var duplicateLine = databaseEdit.MapFields(mappedValues);
                    MapFields(focusedNode, column, mappedValues);

                    var clearLines = false;
                    var count = focusedLineInfo.HasBeenFocused.Length;
                    for (var valueIndex = 0; valueIndex < count; valueIndex++)
                    {
                        var validity = IsValid(columnValues, focusedLineInfo, valueIndex, focusedNode[valueIndex + 1] as string);
                        if (focusedLineInfo.Valid[valueIndex] != validity)
                        {
                            focusedLineInfo.Valid[valueIndex] = validity;
                            clearLines = true;
                        }
                    }

                    if (clearLines)
                    {
                        txtValue.Invalidate();
                    }

                    columnEdit_EditValueChanged(null, null);
                    if (duplicateLine)
                    {
                        var line = txtValue.GetVisibleIndexByNode(txtValue.FocusedNode);
                        ErrorCell = new Point(focusedColumn, line);
                        return false;
                    }
                }
            }

            var valid = true;
            ErrorCell = new Point(-1, -1);
            for (var lineNumber = 0; valid && lineNumber < txtValue.Nodes.Count; lineNumber++)
            {
                var columnValuesNode = ColumnValues(txtValue.Nodes[lineNumber]);
                var lineNode = txtValue.Nodes[lineNumber];
                var lineInfo = (LineInfo)lineNode.Tag;
                var count = lineInfo.HasBeenFocused.Length;
                for (var valueIndex = 0; valid && valueIndex < count; valueIndex++)
                {
                    var v = IsValid(columnValuesNode, lineInfo, valueIndex, lineNode[valueIndex + 1] as string);
                    if (Validity.Valid != v && -1 == ErrorCell.X)
                    {
                        ErrorCell = new Point(valueIndex, lineNumber);
                        txtValue.FocusedColumn = txtValue.Columns[valueIndex + 1];
                        txtValue.SetFocusedNode(lineNode);
                        valid = false;
                    }
                }
            }

            return valid;
        }
        private void MapFields(TreeListNode focusedNode, ICsvColumn column, IDictionary<Guid, FieldValue> mappedValues) // Used for databases only
        {
            var focusedLineInfo = (LineInfo)focusedNode.Tag;

            var myMappedFieldIds = mappedValues.Keys;

            var mapped = new List<Guid>();
            foreach (var kvp in mappedValues)
            {
                foreach (var col in txtValue.Columns.Skip(1).Where(col => ((ICsvColumn)col.Tag).FieldId.Equals(kvp.Key)))
                {
                    if ((string)focusedNode[col] != kvp.Value.Value.Text(false))
                    {
                        focusedNode[col] = kvp.Value.Value.Text(false);
                        focusedLineInfo.HasBeenFocused[col.AbsoluteIndex - 1] = true;
                    }

                    if (!(col.Tag is CsvColumnDatabase database))
                    {
                        break;
                    }

                    var allCsvValues = new List<EvlaNia.MetaServer.CsvValue>();
                    for (var valueIndex = 0; valueIndex < txtValue.Columns.Count - 1; valueIndex++)
                    {
                        allCsvValues.Add(new EvlaNia.MetaServer.CsvValue() { Value = focusedNode[valueIndex + 1]?.ToString() });
                    }

                    var mappedValues2 = new Dictionary<Guid, FieldValue>();
                    database.Preprocess(m_Share,
                        m_ServerInfo,
                        m_FieldValues,
                        txtValue.Columns
                            .Skip(1)
                            .Select(treeColumn => ((ICsvColumn)treeColumn.Tag)).ToArray(),
                        allCsvValues.ToArray(),
                        mappedValues2);

                    if (mappedValues2.Keys.All(mappedFieldId => mappedFieldId.Equals(column.FieldId) || myMappedFieldIds.Contains(mappedFieldId)))
                    {
                        database.ValidIfMultipleHits(kvp.Value);
                        break;
                    }

                    foreach (var subKvp in mappedValues2)
                    {
                        if (!mapped.Contains(subKvp.Key))
                        {
                            mapped.Add(subKvp.Key);

                            foreach (var c in txtValue.Columns.Skip(1)
                                .Where(treeColumn => ((ICsvColumn)treeColumn.Tag).FieldId.Equals(subKvp.Key)))
                            {
                                if ((string)focusedNode[c] != subKvp.Value.Value.Text(false))
                                {
                                    focusedNode[c] = subKvp.Value.Value.Text(false);
                                    focusedLineInfo.HasBeenFocused[c.AbsoluteIndex - 1] = true;
                                }
                            }
                        }
                    }

                    break;
                }
            }
        }

        private void lookAndFeel_StyleChanged(object sender, EventArgs e)
        {
        }

        public bool CompactView { private get; set; }
        public int FontSize { private get; set; }

        readonly int[] m_LabelTop;
        readonly int[] m_ValueTop;
        readonly int[] m_BottomMargin;
        readonly int m_LineCount;
        private readonly Font[] m_Font;
        private readonly Font[] m_FontBold;

        public int GetHeight(int labelHeight)
        {
            btnCsvPack.Tag = null;

            var index = this.CompactView ? 1 : 0;

            btnCsvPack.AutoSize = true;
            btnCsvPack.Font = this.txtValue.Appearance.HeaderPanel.Font = this.txtValue.Appearance.Row.Font = this.txtValue.Font = btnCsvPack.Font = m_Font[FontSize];
            this.txtLabel.Font = CompactView ? m_FontBold[FontSize] : m_Font[FontSize];
            btnCsvPack.AutoSize = false;

            txtLabel.Top = m_LabelTop[index];
            var top = txtBorder.Top;
            txtBorder.Top = m_ValueTop[index] + labelHeight - txtLabelCompact.Height;
            txtBorder.Height -= txtBorder.Top - top;

            txtValue.Top = this.txtBorder.Top + 1;
            var rowHeight = m_List[FontSize].ViewInfo.RowHeight + 1;
            var height = txtValue.Top + m_List[FontSize].ViewInfo.ColumnPanelHeight + rowHeight * m_LineCount + 1 + m_BottomMargin[index];

            txtBorder.Height = Height - txtBorder.Top - m_BottomMargin[index];
            txtValue.Height = txtBorder.Height - 2;
            btnCsvPack.Top = Math.Max(0, txtBorder.Top - btnCsvPack.Height + 1);

            return height;
        }

        private void FieldCsv_SizeChanged(object sender, EventArgs e)
        {
            txtBorder.Width = Width - txtBorder.Left;
            txtValue.Width = txtBorder.Width - txtValue.Left - 2;
            txtValue.Height = txtBorder.Height - 2;

            this.btnCsvMoveUp.Left = this.txtBorder.Right - this.btnCsvMoveUp.Width;
            this.btnCsvMoveDown.Left = this.btnCsvMoveUp.Left - this.btnCsvMoveUp.Width + 1;
            this.btnCsvDeleteLine.Left = this.btnCsvMoveDown.Left - this.btnCsvMoveUp.Width + 1;
            this.btnCsvAddLine.Left = this.btnCsvDeleteLine.Left - this.btnCsvMoveUp.Width + 1;

            var height = Math.Min(txtValueCompact.Height, txtBorder.Top);
            this.btnCsvMoveUp.Height = this.btnCsvMoveDown.Height = this.btnCsvDeleteLine.Height = this.btnCsvAddLine.Height = height;
            this.btnCsvMoveUp.Top = this.btnCsvMoveDown.Top = this.btnCsvDeleteLine.Top = this.btnCsvAddLine.Top = txtBorder.Top - height + 1;
            if (btnCsvPack.Tag == null)
            {
                btnCsvPack.Tag = "not null";
                btnCsvPack.Height += 1;
                btnCsvPack.Width += btnCsvPack.Height / 2;
                btnCsvPack.Left = Width - btnCsvPack.Width;
            }
        }

        public void ClearFieldData()
        {
        }

        public bool ReadOnly
        {
            set
            {
                var options = txtValue.OptionsBehavior;
                TabStop = txtValue.TabStop = !value;
                options.Editable = !value;
            }
        }

        public Validity Valid
        {
            set
            {
            }
        }

        private void txtBorder_Enter(object sender, EventArgs e)
        {
            txtValue.Focus();
        }

        private void txtValue_Enter(object sender, EventArgs e)
        {
            ValidateCsv.WriteTempLog("\r\n", toLogFile: false);
            ValidateCsv.WriteTempLog("FC.Enter\r\n", toLogFile: false);

            var backColor = new TextEdit().BackColor;
            var sum = backColor.R + backColor.G + backColor.B;
            this.txtValue.BackColor = sum < 3 * 128 ? Color.DarkTurquoise : Color.Azure;
            FocusChanged?.Invoke(this, new FocusChangedEventArgs(TabIndex, true));

            var node = txtValue.FocusedNode;
            if (null != node)
            {
                txtValue_FocusedNodeChanged(
                    null, 
                    new DevExpress.XtraTreeList.FocusedNodeChangedEventArgs(null, node));
            }

            timerEnter.Start();
        }

        private void txtValue_SelectionChanged(object sender, EventArgs e)
        {
            RowChanged?.Invoke(this, new EventArgs());
        }

        private void timerEnter_Tick(object sender, EventArgs e)
        {
            timerEnter.Stop();

            var col = txtValue.FocusedColumn;
            if (txtValue.Columns[0] == col)
            { // It's a problem in DevExpress XTraTreeList that it is impossible to set the focused column to the .Columns[0], i.e. the "row numbers" of an empty TreeList.
                var col1 = txtValue.Columns.Skip(1).FirstOrDefault(col2 => !col2.OptionsColumn.ReadOnly);
                if (null != col1)
                {
                    var focusedNode = txtValue.FocusedNode;
                    col = col1;
                    txtValue.SetFocusedNode(null);
                    txtValue.FocusedColumn = col;
                    txtValue.SetFocusedNode(focusedNode);
                }
            }
            txtValue.ShowEditor();
        }
        private void txtValue_Leave(object sender, EventArgs e)
        {
            ValidateCsv.WriteTempLog("\r\n", toLogFile: false);
            ValidateCsv.WriteTempLog("FC.Leave\r\n", toLogFile: false);

            FocusChanged?.Invoke(this, new FocusChangedEventArgs(TabIndex, false));
        }

        private void columnEdit_EditValueChanged(object sender = null, EventArgs e = null)
        {
            ValidateCsv.WriteTempLog("\r\n", toLogFile: false);
            ValidateCsv.WriteTempLog("FC.EditValue changed\r\n", toLogFile: false);

            if (sender is TextEdit textEditor)
            {
                SetColor(textEditor);
            }

            Block block = new Block();
            foreach (TreeListNode node in txtValue.Nodes)
            {
                var lineInfo = (LineInfo)node.Tag;
                var textValues = new List<string>();
                for (var valueIndex = 1; valueIndex < txtValue.Columns.Count; valueIndex++)
                {
                    string text;
                    if (null == sender || node != this.txtValue.FocusedNode || valueIndex != this.txtValue.FocusedColumn.AbsoluteIndex)
                    {
                        if (null != node[valueIndex])
                        {
                            if (node[valueIndex] is string)
                            {
                                text = (string)node[valueIndex] ?? "";
                            }
                            else
                            {
                                text = ((bool)node[valueIndex]).ToString();
                            }
                        }
                        else
                        {
                            text = "";
                        }
                    }
                    else
                    {
                        var e1 = sender as TextEdit;
                        text = null != e1 ? (string)e1.EditValue : ((CheckEdit)sender).EditValue.ToString();
                    }
                    string textValue = text;
                    textValues.Add(CsvText.Format(textValue, lineInfo.HasEqualSign[valueIndex - 1]));
                }

                block.AddLine(new Line(new WordGroup(string.Join(m_Delimiter, textValues), lineInfo.SourceInfo, 0F)));
            }

            m_Value.Value = block;
            TextValueChanged();
        }

        private void columnEdit_ValueChanged(object sender = null, EventArgs e = null)
        {
            Block block = new Block();
            foreach (TreeListNode node in txtValue.Nodes)
            {
                var lineInfo = (LineInfo)node.Tag;
                var textValues = new List<string>();
                for (var valueIndex = 1; valueIndex < txtValue.Columns.Count; valueIndex++)
                {
                    var text = node[valueIndex]?.ToString() ?? "";

                    string textValue = text;
                    textValues.Add(CsvText.Format(textValue, lineInfo.HasEqualSign[valueIndex - 1]));
                }

                block.AddLine(new Line(new WordGroup(string.Join(m_Delimiter, textValues), lineInfo.SourceInfo, 0F)));
            }

            m_Value.Value = block;
            TextValueChanged();
        }

        private void columnEdit_Focus(object sender, EventArgs e)
        {
            var columnEdit = txtValue.Columns[txtValue.FocusedColumn.AbsoluteIndex];
            var databaseEdit = columnEdit.ColumnEdit as DatabaseEdit;
            Validate(ColumnValues(txtValue.FocusedNode), (ICsvColumn)columnEdit.Tag, databaseEdit, false);
        }

        private void columnEdit_OpenPopup(object sender, EventArgs e)
        {
            (sender as DatabaseEdit)?.SetColumnValues(ColumnValues(txtValue.FocusedNode));
        }

        private void columnEdit_ClosePopup(object sender, EventArgs e)
        {
            txtValue.CloseEditor();
            txtValue.ShowEditor();
        }

        private void columnEdit_Enter(object sender, EventArgs e)
        {
            ValidateCsv.WriteTempLog("\r\n", toLogFile: false);
            ValidateCsv.WriteTempLog("FC.TextEdit.Enter\r\n", toLogFile: false);

            if (null != txtValue.FocusedNode && null != txtValue.FocusedColumn)
            {
                this.ColumnIndex = txtValue.FocusedColumn.AbsoluteIndex - 1;
                ((LineInfo)txtValue.FocusedNode.Tag).HasBeenFocused[this.ColumnIndex] = true;

                if (sender is TextEdit te)
                {
                    SetColor(te);
                }

                ColumnChanged?.Invoke(this, new FieldColumnChangedEventArgs(TabIndex, ColumnIndex, true));
            }
        }

        private void columnEdit_Leave(object sender, EventArgs e)
        {
            ValidateCsv.WriteTempLog("\r\n", toLogFile: false);
            ValidateCsv.WriteTempLog("FC.TextEdit.Leave\r\n", toLogFile: false);

            if (null != txtValue.FocusedNode && null != txtValue.FocusedColumn)
            {
                this.ColumnIndex = txtValue.FocusedColumn.AbsoluteIndex - 1;
                ColumnChanged?.Invoke(this, new FieldColumnChangedEventArgs(TabIndex, ColumnIndex, false));
            }
        }

        internal int DocumentIndex()
        {
            return Convert.ToInt32(txtValue.FocusedNode[1]) - 1;
        }


        private void columnEdit_CheckStateChange(object sender, EventArgs e)
        {
            ValidateCsv.WriteTempLog("\r\n", toLogFile: false);
            ValidateCsv.WriteTempLog("FC.TextEdit.Enter\r\n", toLogFile: false);

            if (null != txtValue.FocusedNode && null != txtValue.FocusedColumn)
            {
                this.ColumnIndex = txtValue.FocusedColumn.AbsoluteIndex - 1;
                var checkEdit = sender as CheckEdit;
                CheckChanged?.Invoke(this, new CheckChangedEventArgs(DocumentIndex(), checkEdit.Checked));
            }
        }

        private void SetColor(TextEdit textEditor)
        {
            var columnIndex = txtValue.FocusedColumn.AbsoluteIndex - 1;
            var lineInfo = (LineInfo)txtValue.FocusedNode.Tag;
            var valid = IsValid(ColumnValues(txtValue.FocusedNode), lineInfo, columnIndex, textEditor.EditValue as string);
            lineInfo.Valid[columnIndex] = valid;
            textEditor.Properties.Appearance.ForeColor = Validity.Invalid == valid ? Color.Red : (Validity.NotChecked == valid ? Color.Green : new TextEdit().ForeColor);
        }

        public void Type(Block block)
        {
            txtValue.CloseEditor();
            var text = block.Text(" ");
            txtValue.FocusedNode[txtValue.FocusedColumn.AbsoluteIndex] = text;
            if (!string.IsNullOrEmpty(text) && txtValue.FocusedColumn.Tag is ICsvColumn c && c is CsvColumnDatabase)
            {
                SendKeys.Send("{ENTER}");
            }
            txtValue.ShowEditor();
            ((LineInfo)txtValue.FocusedNode.Tag).SourceInfo = block.SourceInfo(null);

            columnEdit_EditValueChanged();

            timerDelay.Tag = txtValue.FocusedNode.Tag;
            timerDelay.Start();
        }

        private void TextValueChanged()
        {
            Changed();
        }

        private void Changed()
        {
            ColumnChanged?.Invoke(this, new FieldColumnChangedEventArgs(TabIndex, ColumnIndex, false));
        }

        private void txtBorder_MouseMove(object sender, MouseEventArgs e)
        {
        }

        public void DontHide()
        {
            m_HideIfNotFocused = false;
        }

        readonly TreeListColumn m_ColNumber;

        readonly FieldDataCsv m_FieldData;

        public int ColumnIndex { get; private set; }

        private void txtValue_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (e.Column.VisibleIndex == 0)
            {
                var visibleIndex = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
                e.Value = Convert.ToString(visibleIndex);
            }
        }

        private void txtValue_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (this.m_ColNumber != e.Column)
            {
                if (e.Node.Tag is LineInfo lineInfo)
                {
                    var valueIndex = e.Column.AbsoluteIndex - 1;
                    var valid = lineInfo.Valid[valueIndex];
                    e.Appearance.ForeColor = Validity.Invalid == valid ? Color.Red : (Validity.NotChecked == valid ? Color.Green : new TextEdit().ForeColor);
                }
            }
        }

        public Point ErrorCell = new Point(-1, -1);

        private bool m_HandleFocusedNodeChanged = true;

        private void txtValue_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (null != e.Node && m_HandleFocusedNodeChanged)
            {
                timerDelay.Stop();
                for (var valueIndex = 1; valueIndex < txtValue.Columns.Count; valueIndex++)
                {
                    if (txtValue.Columns[valueIndex].ColumnEdit is DatabaseEdit databaseEdit)
                    {
                        databaseEdit.Text = txtValue.FocusedNode[valueIndex] as string;
                        databaseEdit.SetConfirmRequired();
                    }
                }

                Update();
                timerDelay.Tag = (LineInfo)e.Node.Tag;
                timerDelay.Start();
            }
        }

        private void timerDelay_Tick(object sender, EventArgs e)
        {
            timerDelay.Stop();
            LineInfo lineInfo = (LineInfo)timerDelay.Tag;
            if (null != lineInfo)
            {
                HighlightChanged?.Invoke(this, new HighlightChangedEventArgs(lineInfo.SourceInfo));
            }
        }

        private void btnCsvPack_Click(object sender, EventArgs e)
        {
        }

        private void NumberEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                var numberEdit = (ComboBoxEdit)sender;
                var tag = (object[])((RepositoryItemComboBox)numberEdit.Tag).Tag;

                if (tag[0] is CsvColumnNumber csvColumn)
                {
                    ICalculateNumber calculator = (ICalculateNumber)tag[1];

                    var focusedNode = txtValue.FocusedNode;
                    numberEdit.EditValue = calculator.Calculate(ColumnValues(focusedNode), csvColumn.DecimalSeparator, csvColumn.MaxDecimals);
                }
            }
            catch
            {
                // Unless calculated settings are made they will be disregarded
            }
        }

        private void DateEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                var dateEdit = (ComboBoxEdit)sender;
                var tag = (object[])((RepositoryItemComboBox)dateEdit.Tag).Tag;

                if (tag[0] is CsvColumnDate csvColumn)
                {
                    var calculate = csvColumn.CalculateDate;

                    var focusedNode = txtValue.FocusedNode;
                    dateEdit.EditValue = CalculateDateSettings.Calculate(
                        ColumnValues(focusedNode), 
                        calculate.FieldId1, 
                        calculate.Operation, 
                        calculate.Field2, 
                        calculate.InputFormat, 
                        csvColumn.Format);
                }
            }
            catch
            {
                // Unless calculated settings are made they will be disregarded
            }
        }
        #endregion


        #region Document
        public void FocusDocument(int documentIndex)
        {
            var docIndex = (documentIndex + 1).ToString();
            foreach (TreeListNode node in txtValue.Nodes)
            {
                if (docIndex == node[1]?.ToString())
                {
                    if (node != txtValue.FocusedNode)
                    {
                        txtValue.SetFocusedNode(node);
                        txtValue.MakeNodeVisible(node);
                    }
                    break;
                }
            }
        }
        #endregion

        private void btnCsvAddLine_Click(object sender, EventArgs e)
        {
            var numberOfColumns = txtValue.Columns.Count - 1;
            var newNode = txtValue.AppendNode(null, -1, new LineInfo
            {
                SourceInfo = new TextSourceInfo(),
                Valid = new Validity[numberOfColumns],
                HasBeenFocused = new bool[numberOfColumns],
                HasEqualSign = new bool[numberOfColumns]
            });
            var lineNumber = txtValue.Nodes.IndexOf(txtValue.FocusedNode);
            txtValue.SetNodeIndex(newNode, lineNumber + 1);
            txtValue.SetFocusedNode(newNode);
            txtValue.MakeNodeVisible(newNode);

            columnEdit_EditValueChanged();
            txtValue.ShowEditor();
        }

        private void btnCsvDeleteLine_Click(object sender, EventArgs e)
        {
            if (1 < txtValue.Nodes.Count)
            {
                txtValue.Nodes.Remove(txtValue.FocusedNode);
                columnEdit_EditValueChanged();
                txtValue.ShowEditor();
            }
        }

        private void btnCsvMoveDown_Click(object sender, EventArgs e)
        {
            var lineNumber = txtValue.Nodes.IndexOf(txtValue.FocusedNode);
            if (lineNumber < txtValue.Nodes.Count - 1)
            {
                txtValue.SetNodeIndex(txtValue.FocusedNode, lineNumber + 1);
                txtValue.MakeNodeVisible(txtValue.FocusedNode);
                columnEdit_EditValueChanged();
                txtValue.ShowEditor();
            }
        }

        private void btnCsvMoveUp_Click(object sender, EventArgs e)
        {
            var lineNumber = txtValue.Nodes.IndexOf(txtValue.FocusedNode);
            if (0 < lineNumber)
            {
                txtValue.SetNodeIndex(txtValue.FocusedNode, lineNumber - 1);
                txtValue.MakeNodeVisible(txtValue.FocusedNode);
                columnEdit_EditValueChanged();
                txtValue.ShowEditor();
            }
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl txtLabel;
        private DevExpress.XtraEditors.MemoEdit txtBorder;
        private System.Windows.Forms.Timer timerEnter;
        public DevExpress.XtraTreeList.TreeList txtValue;
        private System.Windows.Forms.Timer timerDelay;
        private DevExpress.XtraEditors.SimpleButton btnCsvPack;
        private DevExpress.XtraEditors.ComboBoxEdit txtValueCompact;
        private DevExpress.XtraEditors.LabelControl txtLabelCompact;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSearch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription3;
        public DevExpress.XtraTreeList.TreeList txtSmall;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSmall;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        public DevExpress.XtraTreeList.TreeList txtMedium;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMedium;
        public DevExpress.XtraTreeList.TreeList txtLarge;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLarge;
        private DevExpress.XtraEditors.SimpleButton btnCsvAddLine;
        private DevExpress.XtraEditors.SimpleButton btnCsvDeleteLine;
        private DevExpress.XtraEditors.SimpleButton btnCsvMoveUp;
        private DevExpress.XtraEditors.SimpleButton btnCsvMoveDown;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldCsv));
            this.txtLabel = new DevExpress.XtraEditors.LabelControl();
            this.txtBorder = new DevExpress.XtraEditors.MemoEdit();
            this.timerEnter = new System.Windows.Forms.Timer(this.components);
            this.txtValue = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSearch = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.timerDelay = new System.Windows.Forms.Timer(this.components);
            this.btnCsvPack = new DevExpress.XtraEditors.SimpleButton();
            this.txtValueCompact = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtLabelCompact = new DevExpress.XtraEditors.LabelControl();
            this.txtSmall = new DevExpress.XtraTreeList.TreeList();
            this.colSmall = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtMedium = new DevExpress.XtraTreeList.TreeList();
            this.colMedium = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtLarge = new DevExpress.XtraTreeList.TreeList();
            this.colLarge = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnCsvAddLine = new DevExpress.XtraEditors.SimpleButton();
            this.btnCsvDeleteLine = new DevExpress.XtraEditors.SimpleButton();
            this.btnCsvMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnCsvMoveDown = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueCompact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMedium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLarge)).BeginInit();
            this.SuspendLayout();
            // 
            // txtLabel
            // 
            resources.ApplyResources(this.txtLabel, "txtLabel");
            this.txtLabel.Name = "txtLabel";
            // 
            // txtBorder
            // 
            resources.ApplyResources(this.txtBorder, "txtBorder");
            this.txtBorder.Name = "txtBorder";
            this.txtBorder.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtBorder.TabStop = false;
            this.txtBorder.Enter += new System.EventHandler(this.txtBorder_Enter);
            this.txtBorder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtBorder_MouseMove);
            // 
            // timerEnter
            // 
            this.timerEnter.Interval = 1;
            this.timerEnter.Tick += new System.EventHandler(this.timerEnter_Tick);
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtValue.Name = "txtValue";
            this.txtValue.OptionsNavigation.UseTabKey = false;
            this.txtValue.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.CellFocus;
            this.txtValue.OptionsView.ShowIndicator = false;
            this.txtValue.OptionsView.ShowRoot = false;
            this.txtValue.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.txtValue_GetNodeDisplayValue);
            this.txtValue.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.txtValue_NodeCellStyle);
            this.txtValue.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.txtValue_FocusedNodeChanged);
            this.txtValue.SelectionChanged += new System.EventHandler(this.txtValue_SelectionChanged);
            this.txtValue.Enter += new System.EventHandler(this.txtValue_Enter);
            this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
            // 
            // colNumber
            // 
            this.colNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.AllowFocus = false;
            this.colNumber.OptionsColumn.AllowMove = false;
            this.colNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colNumber.OptionsColumn.AllowSize = false;
            this.colNumber.OptionsColumn.AllowSort = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.colNumber, "colNumber");
            // 
            // colSearch
            // 
            this.colSearch.Name = "colSearch";
            this.colSearch.OptionsColumn.AllowEdit = false;
            this.colSearch.OptionsColumn.AllowFocus = false;
            this.colSearch.OptionsColumn.AllowMove = false;
            this.colSearch.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colSearch.OptionsColumn.AllowSort = false;
            this.colSearch.OptionsColumn.ReadOnly = true;
            this.colSearch.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.colSearch, "colSearch");
            // 
            // colDescription1
            // 
            this.colDescription1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.OptionsColumn.AllowEdit = false;
            this.colDescription1.OptionsColumn.AllowFocus = false;
            this.colDescription1.OptionsColumn.AllowMove = false;
            this.colDescription1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDescription1.OptionsColumn.AllowSort = false;
            this.colDescription1.OptionsColumn.ReadOnly = true;
            this.colDescription1.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.colDescription1, "colDescription1");
            // 
            // colDescription2
            // 
            this.colDescription2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDescription2.Name = "colDescription2";
            this.colDescription2.OptionsColumn.AllowEdit = false;
            this.colDescription2.OptionsColumn.AllowFocus = false;
            this.colDescription2.OptionsColumn.AllowMove = false;
            this.colDescription2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDescription2.OptionsColumn.AllowSort = false;
            this.colDescription2.OptionsColumn.ReadOnly = true;
            this.colDescription2.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.colDescription2, "colDescription2");
            // 
            // colDescription3
            // 
            this.colDescription3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDescription3.Name = "colDescription3";
            this.colDescription3.OptionsColumn.AllowEdit = false;
            this.colDescription3.OptionsColumn.AllowFocus = false;
            this.colDescription3.OptionsColumn.AllowMove = false;
            this.colDescription3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDescription3.OptionsColumn.AllowSort = false;
            this.colDescription3.OptionsColumn.ReadOnly = true;
            this.colDescription3.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.colDescription3, "colDescription3");
            // 
            // timerDelay
            // 
            this.timerDelay.Tick += new System.EventHandler(this.timerDelay_Tick);
            // 
            // btnCsvPack
            // 
            this.btnCsvPack.AllowFocus = false;
            resources.ApplyResources(this.btnCsvPack, "btnCsvPack");
            this.btnCsvPack.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCsvPack.Name = "btnCsvPack";
            this.btnCsvPack.TabStop = false;
            this.btnCsvPack.Click += new System.EventHandler(this.btnCsvPack_Click);
            // 
            // txtValueCompact
            // 
            resources.ApplyResources(this.txtValueCompact, "txtValueCompact");
            this.txtValueCompact.Name = "txtValueCompact";
            this.txtValueCompact.Properties.Appearance.Options.UseFont = true;
            this.txtValueCompact.Properties.DropDownRows = 15;
            // 
            // txtLabelCompact
            // 
            resources.ApplyResources(this.txtLabelCompact, "txtLabelCompact");
            this.txtLabelCompact.Name = "txtLabelCompact";
            // 
            // txtSmall
            // 
            this.txtSmall.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtSmall.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colSmall});
            resources.ApplyResources(this.txtSmall, "txtSmall");
            this.txtSmall.Name = "txtSmall";

            this.txtSmall.BeginUnboundLoad();
            this.txtSmall.AppendNode(new object[] {
            "Line 1"}, -1);
            this.txtSmall.AppendNode(new object[] {
            "Line 2"}, -1);
            this.txtSmall.EndUnboundLoad();
            this.txtSmall.OptionsNavigation.UseTabKey = false;
            this.txtSmall.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.CellFocus;
            this.txtSmall.OptionsView.ShowIndicator = false;
            this.txtSmall.OptionsView.ShowRoot = false;
            // 
            // colSmall
            // 
            resources.ApplyResources(this.colSmall, "colSmall");
            this.colSmall.FieldName = "Small";
            this.colSmall.Name = "colSmall";
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Small";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // txtMedium
            // 
            this.txtMedium.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("txtMedium.Appearance.HeaderPanel.Font")));
            this.txtMedium.Appearance.HeaderPanel.Options.UseFont = true;
            this.txtMedium.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("txtMedium.Appearance.Row.Font")));
            this.txtMedium.Appearance.Row.Options.UseFont = true;
            this.txtMedium.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMedium.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colMedium});
            resources.ApplyResources(this.txtMedium, "txtMedium");
            this.txtMedium.Name = "txtMedium";

            this.txtMedium.BeginUnboundLoad();
            this.txtMedium.AppendNode(new object[] {
            "Line 1"}, -1);
            this.txtMedium.AppendNode(new object[] {
            "Line 2"}, -1);
            this.txtMedium.EndUnboundLoad();
            this.txtMedium.OptionsNavigation.UseTabKey = false;
            this.txtMedium.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.CellFocus;
            this.txtMedium.OptionsView.ShowIndicator = false;
            this.txtMedium.OptionsView.ShowRoot = false;
            // 
            // colMedium
            // 
            resources.ApplyResources(this.colMedium, "colMedium");
            this.colMedium.FieldName = "Medium";
            this.colMedium.Name = "colMedium";
            // 
            // txtLarge
            // 
            this.txtLarge.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("txtLarge.Appearance.HeaderPanel.Font")));
            this.txtLarge.Appearance.HeaderPanel.Options.UseFont = true;
            this.txtLarge.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("txtLarge.Appearance.Row.Font")));
            this.txtLarge.Appearance.Row.Options.UseFont = true;
            this.txtLarge.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtLarge.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colLarge});
            resources.ApplyResources(this.txtLarge, "txtLarge");
            this.txtLarge.Name = "txtLarge";

            this.txtLarge.BeginUnboundLoad();
            this.txtLarge.AppendNode(new object[] {
            "Line 1"}, -1);
            this.txtLarge.AppendNode(new object[] {
            "Line 2"}, -1);
            this.txtLarge.EndUnboundLoad();
            this.txtLarge.OptionsNavigation.UseTabKey = false;
            this.txtLarge.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.CellFocus;
            this.txtLarge.OptionsView.ShowIndicator = false;
            this.txtLarge.OptionsView.ShowRoot = false;
            // 
            // colLarge
            // 
            resources.ApplyResources(this.colLarge, "colLarge");
            this.colLarge.FieldName = "Large";
            this.colLarge.Name = "colLarge";
            // 
            // btnCsvAddLine
            // 
            this.btnCsvAddLine.AllowFocus = false;
            resources.ApplyResources(this.btnCsvAddLine, "btnCsvAddLine");
            this.btnCsvAddLine.ImageOptions.Image = global::EvlaNia.Properties.Resources.EditAdd_10;
            this.btnCsvAddLine.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCsvAddLine.Name = "btnCsvAddLine";
            this.btnCsvAddLine.TabStop = false;
            this.btnCsvAddLine.Click += new System.EventHandler(this.btnCsvAddLine_Click);
            // 
            // btnCsvDeleteLine
            // 
            this.btnCsvDeleteLine.AllowFocus = false;
            resources.ApplyResources(this.btnCsvDeleteLine, "btnCsvDeleteLine");
            this.btnCsvDeleteLine.ImageOptions.Image = global::EvlaNia.Properties.Resources.EditDelete_10;
            this.btnCsvDeleteLine.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCsvDeleteLine.Name = "btnCsvDeleteLine";
            this.btnCsvDeleteLine.TabStop = false;
            this.btnCsvDeleteLine.Click += new System.EventHandler(this.btnCsvDeleteLine_Click);
            // 
            // btnCsvMoveUp
            // 
            this.btnCsvMoveUp.AllowFocus = false;
            resources.ApplyResources(this.btnCsvMoveUp, "btnCsvMoveUp");
            this.btnCsvMoveUp.ImageOptions.Image = global::EvlaNia.Properties.Resources.EditMoveUp_10;
            this.btnCsvMoveUp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCsvMoveUp.Name = "btnCsvMoveUp";
            this.btnCsvMoveUp.TabStop = false;
            this.btnCsvMoveUp.Click += new System.EventHandler(this.btnCsvMoveUp_Click);
            // 
            // btnCsvMoveDown
            // 
            this.btnCsvMoveDown.AllowFocus = false;
            resources.ApplyResources(this.btnCsvMoveDown, "btnCsvMoveDown");
            this.btnCsvMoveDown.ImageOptions.Image = global::EvlaNia.Properties.Resources.EditMoveDown_10;
            this.btnCsvMoveDown.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCsvMoveDown.Name = "btnCsvMoveDown";
            this.btnCsvMoveDown.TabStop = false;
            this.btnCsvMoveDown.Click += new System.EventHandler(this.btnCsvMoveDown_Click);
            // 
            // FieldCsv
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCsvPack);
            this.Controls.Add(this.btnCsvMoveUp);
            this.Controls.Add(this.btnCsvMoveDown);
            this.Controls.Add(this.btnCsvDeleteLine);
            this.Controls.Add(this.btnCsvAddLine);
            this.Controls.Add(this.txtLarge);
            this.Controls.Add(this.txtMedium);
            this.Controls.Add(this.txtSmall);
            this.Controls.Add(this.txtValueCompact);
            this.Controls.Add(this.txtLabelCompact);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtBorder);
            this.Controls.Add(this.txtLabel);
            this.Name = "FieldCsv";
            this.SizeChanged += new System.EventHandler(this.FieldCsv_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.txtBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueCompact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMedium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLarge)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
