namespace EvlaNia.OcrLib
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using RaltaVik;

    /// <summary>
    /// Which languages and characters the OCR engine avoids, and whether it uses its lexicon. The
    /// language (46) and character (608) arrays are edited in place on OK, 1 meaning avoided.
    /// </summary>
    public class CharacterSetSetupDialog : XtraForm
    {
        /// <summary>
        /// The codes of the 8-bit character set that stand for no character (DEL and the unused
        /// Windows-1252 codes); the engine always avoids them.
        /// </summary>
        public static readonly int[] InvalidChars = { 127, 129, 141, 143, 144, 157 };

        private readonly byte[] m_AvoidLanguages;
        private readonly byte[] m_AvoidCharSet;
        private readonly CheckedListBox lstLanguages = new CheckedListBox { CheckOnClick = true };
        private readonly CheckedListBox lstCharacters = new CheckedListBox { CheckOnClick = true, MultiColumn = true, ColumnWidth = 48 };
        private readonly CheckEdit chkLex = new CheckEdit();

        public bool Lex { get; private set; }

        public CharacterSetSetupDialog(AppSettings appSettings, byte[] avoidLanguages, byte[] avoidCharSet, bool lex)
        {
            m_AvoidLanguages = avoidLanguages;
            m_AvoidCharSet = avoidCharSet;
            Lex = lex;
            Name = "CharacterSetSetupDialog";
            Text = "Languages and Characters (checked: recognised)";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 400);

            lstLanguages.SetBounds(12, 12, 160, 330);
            for (int i = 0; i < avoidLanguages.Length; i++)
                lstLanguages.Items.Add(TocrDeclares.Languages[i], 0 == avoidLanguages[i]);
            lstCharacters.SetBounds(180, 12, 368, 330);
            foreach (int code in Enumerable.Range(32, 256 - 32).Where(code => !InvalidChars.Contains(code)))
                lstCharacters.Items.Add(new Character(code), 0 == avoidCharSet[code]);
            chkLex.Properties.Caption = "Use the lexicon";
            chkLex.Checked = lex;
            chkLex.SetBounds(12, 352, 160, 20);

            var btnOK = new SimpleButton { Text = "OK" };
            btnOK.SetBounds(384, 364, 80, 24);
            btnOK.Click += (sender, e) => { Save(); DialogResult = DialogResult.OK; };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(468, 364, 80, 24);
            Controls.AddRange(new Control[] { lstLanguages, lstCharacters, chkLex, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void Save()
        {
            for (int i = 0; i < lstLanguages.Items.Count; i++)
                m_AvoidLanguages[i] = (byte)(lstLanguages.GetItemChecked(i) ? 0 : 1);
            for (int i = 0; i < lstCharacters.Items.Count; i++)
                m_AvoidCharSet[((Character)lstCharacters.Items[i]).Code] = (byte)(lstCharacters.GetItemChecked(i) ? 0 : 1);
            Lex = chkLex.Checked;
        }

        private class Character
        {
            public readonly int Code;
            public Character(int code) { Code = code; }
            public override string ToString() => System.Text.Encoding.GetEncoding(1252).GetString(new[] { (byte)Code });
        }
    }
}
