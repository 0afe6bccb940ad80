/*
 * Shows DevExpress message boxes whose button captions come from a caller's label array. Each Show
 * swaps Localizer.Active for a TempLocalizer that holds the labels, and XtraMessageBox reads the
 * button texts from it. The previous localizer is restored afterwards. Three labels give
 * YesNoCancel, two give OKCancel, and any other count gives OK. The exception overloads add a
 * "More..." button that reveals full details.
 */
using DevExpress.Utils.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EvlaNia.DebugInfo;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RaltaVik.Extensions
{
   public static class RalritorMessageBox
   {
      public static DialogResult Show(string text, string caption, string[] labels)
      {
         // The last button is the default: three labels select Button3, two select Button2,
         // otherwise Button1.
         return Show(text, caption, labels, 3 == labels.Length ? MessageBoxDefaultButton.Button3 : 2 == labels.Length ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1);
      }

      public static void Show(this System.Exception exc, string caption)
      {
         Show(exc, "", caption);
      }

      public static void Show(this System.Exception exc, string prefix, string caption)
      {
         // The first label is mapped onto OK, so DialogResult.OK means "More..." was pressed, and
         // the "OK" label actually returns Cancel. The details are collected into the list and
         // joined with CRLF.
         if (DialogResult.OK == Show(prefix + exc.Message, caption, new string[] { "More...", "OK" }, MessageBoxDefaultButton.Button2))
         {
            var text = new List<string>();
            Log.WriteExceptionInformation(text, exc, 0, 0);
            _ = XtraMessageBox.Show(string.Join("\r\n", text), caption);
         }
      }

      public static DialogResult Show(string text, string caption, string[] labels, MessageBoxDefaultButton defaultButton)
      {
         var localizer = Localizer.Active;
         try
         {
            // Restoring the saved localizer in finally keeps these labels from leaking into later
            // DevExpress texts, even if showing the box throws.
            Localizer.Active = new TempLocalizer(labels);
            return XtraMessageBox.Show(text, caption, 3 == labels.Length ? MessageBoxButtons.YesNoCancel : 2 == labels.Length ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK, MessageBoxIcon.None, defaultButton);
         }
         finally
         {
            Localizer.Active = localizer;
         }
      }

      public static DialogResult Show(this IWin32Window owner, string text, string caption, string[] labels, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
      {
         var localizer = Localizer.Active;
         try
         {
            Localizer.Active = new TempLocalizer(labels);
            return XtraMessageBox.Show(owner, text, caption, 3 == labels.Length ? MessageBoxButtons.YesNoCancel : 2 == labels.Length ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK, icon, defaultButton);
         }
         finally
         {
            Localizer.Active = localizer;
         }
      }
   }

   public sealed class TempLocalizer : Localizer
   {
      private readonly string[] m_Labels;

      public TempLocalizer(string[] labels)
      {
         m_Labels = labels;
      }

      /// <summary>
      /// OK and Yes share the first label, No uses the second and Cancel the last. With {"More...",
      /// "OK"}, the OK button shows "More..." and Cancel shows "OK". Spaces are added around each
      /// caption, and other ids fall back to the base localizer.
      /// </summary>
      public override string GetLocalizedString(StringId id)
      {
         switch (id)
         {
            case StringId.XtraMessageBoxOkButtonText:
            case StringId.XtraMessageBoxYesButtonText:
               return " " + m_Labels[0] + " ";
            case StringId.XtraMessageBoxNoButtonText:
               return " " + m_Labels[1] + " ";
            case StringId.XtraMessageBoxCancelButtonText:
               return " " + m_Labels[m_Labels.Length-1] + " ";
         }
         return base.GetLocalizedString(id);
      }
   }
}
