using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToWebServer.WebServer
{
    /// <summary>
    /// What the web servers' setup screens share: the formula evaluator over a preview document,
    /// and the field mappings shown as a grid (name and formula, one row each).
    /// </summary>
    internal static class WebServerSetup
    {
        public static EvaluateDocument PreviewEvaluator(ServerInfo serverInfo, DateTime setupStart, Field[] fields)
        {
            var evaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            evaluator.Evaluate(serverInfo, WfDocument.PreviewDocument(setupStart - TimeSpan.FromMinutes(10), fields), (SelectedFile)null, new SeparatePageInfo { PageIndex = -1, PageSizeCm = new SizeF(21f, 29.7f) });
            return evaluator;
        }

        public static DataGridView MappingGrid(EvaluateMenu menu, IDictionary<string, string[]> mapping)
        {
            var grid = new DataGridView { Height = 110, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            grid.Columns.Add("Name", "Name");
            grid.Columns.Add("Value", "Value");
            foreach (KeyValuePair<string, string[]> kvp in mapping)
                grid.Rows.Add(kvp.Key, menu.Localize(kvp.Value, false));
            return grid;
        }

        public static IDictionary<string, string[]> Mapping(EvaluateMenu menu, DataGridView grid)
        {
            var mapping = new Dictionary<string, string[]>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                string name = ((string)row.Cells[0].Value ?? "").Trim();
                if (!row.IsNewRow && name.Length != 0)
                    mapping[name] = menu.Normalize((string)row.Cells[1].Value ?? "");
            }
            return mapping;
        }
    }
}
