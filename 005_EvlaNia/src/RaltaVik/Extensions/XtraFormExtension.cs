/*
 * Extends DevExpress forms with window placement, persistence and cosmetic setup. AllowResize
 * first fixes the size limits. It then centres the form at default sizes, or places it using a
 * WindowSettings object, and clamps it to the screen. It stores that object in form.Tag and hooks
 * closing, layout and move events so SaveWindowSettings keeps it current. It also adds a fade-in
 * on Shown, stops the mouse wheel from changing combo and spin editors, and enlarges button
 * images.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace RaltaVik.Extensions
{
   public static class XtraFormExtension
   {
      /// <summary>
      /// WidthAndHeight has no case in SetMinMaxSize, so only the minimum is fixed and the maximum
      /// keeps its current value.
      /// </summary>
      public enum ResizeMode
      {
         None = 0,
         WidthOnly = 1,
         HeightOnly = 2,
         WidthAndHeight = 3
      }

      /// <summary>
      /// defaultSize1 is the width, or the height under HeightOnly, and defaultSize2 is the height
      /// otherwise. A non-positive size keeps the form's current dimension.
      /// </summary>
      public static void AllowResize(this XtraForm form, WindowSettings settings, ResizeMode resizeMode = ResizeMode.None, int defaultSize1 = -1, int defaultSize2 = -1, bool save = true)
      {
         // Runs first so the minimum is the client size before any default or saved size changes
         // it.
         SetMinMaxSize(form, resizeMode);
         // An X or Y of -1000 is treated as no saved position, so the form is only sized to the
         // defaults and centred.
         if (-1000 == settings.WindowLocation.X || -1000 == settings.WindowLocation.Y)
         {
            UseDefaultSettings(form, new Size(ResizeMode.HeightOnly == resizeMode ? -1 : defaultSize1, ResizeMode.HeightOnly == resizeMode ? defaultSize1 : defaultSize2));
         }
         else
         {
            // Defaults are applied first so the saved values can override them and then be clamped
            // to the screen.
            UseDefaultSettings(form, new Size(ResizeMode.HeightOnly == resizeMode ? -1 : defaultSize1, ResizeMode.HeightOnly == resizeMode ? defaultSize1 : defaultSize2));
            UseSavedSettings(form, settings.WindowState, settings.WindowLocation, settings.WindowSize, false);
         }
         if (save)
         {
            // The settings travel in Tag because the event handlers receive only the form as
            // sender.
            form.Tag = settings;
            form.FormClosing += SaveWindowSettings;
            form.Layout += SaveWindowSettings;
            form.Move += SaveWindowSettings;
         }
         form.Shown += Shown;
         DisableMouseWheel(form.Controls);
         form.ScaleButtons();
      }

      /// <summary>
      /// Call only after InitializeComponent();
      /// If button size is too small images are not scaled correct
      /// </summary>
      /// <param name="form"></param>
      public static void ScaleButtons(this XtraForm form)
      {
         if (LicenseUsageMode.Designtime != LicenseManager.UsageMode)
         {
            var buttons = new List<SimpleButton>();
            ListControlsWithImage(form.Controls, buttons);
            // Takes the smallest width among roughly square or narrow buttons, those with
            // width/height under 1.1. The prepended 1000 makes an empty set return 1000, which
            // means no scaling.
            int m = buttons.Where(button => 1.1f > (float)button.Width / button.Height).Select(button => button.Width).Prepend(1000).Min();
            if (1000 != m)
            {
               // The scale steps with that width, e.g. a smallest width of 64 gives 1.5. A width
               // of 48 or less gives 1 and leaves images unchanged.
               float scale = m > 81 ? 2f : m > 70 ? 1.75f : m > 59 ? 1.5f : m > 48 ? 1.25f : 1f;
               if (1f < scale)
               {
                  // Every listed button with an image is resized, including wide ones that took no
                  // part in choosing the scale.
                  foreach (SimpleButton button in buttons.Where(button => null != button.Image))
                  {
                     button.Image = button.Image.ResizeButton(scale);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Recursion stops at a SimpleButton, so controls nested inside a button are not searched.
      /// </summary>
      private static void ListControlsWithImage(Control.ControlCollection controls, List<SimpleButton> buttons)
      {
         foreach (Control control in controls)
         {
            if (control is SimpleButton simpleButton)
            {
               buttons.Add(simpleButton);
            }
            else
            {
               ListControlsWithImage(control.Controls, buttons);
            }
         }
      }

      /// <summary>
      /// Unlike the button search, this recursion descends into every control, including the
      /// editors themselves.
      /// </summary>
      private static void DisableMouseWheel(Control.ControlCollection controls)
      {
         foreach (Control control in controls)
         {
            // https://www.devexpress.com/Support/Center/Question/Details/Q510590/dxcore-cant-disable-combobox-mouse-wheel-change-option
            if (control is ComboBoxEdit comboBox)
            {
               comboBox.Properties.AllowMouseWheel = false;
            }
            else  if (control is SpinEdit spinEdit)
            {
               spinEdit.Properties.AllowMouseWheel = false;
            }
            DisableMouseWheel(control.Controls);
         }
      }

      private static void Shown(object sender, EventArgs e)
      {
         ((XtraForm)sender).Animate();
      }

      /// <summary>
      /// Blocks the UI thread while it runs. The first step has no delay and each later 0.2 step
      /// waits 50 ms, so fading from 0 takes five steps and about 200 ms. An opaque form returns at
      /// once.
      /// </summary>
      private static void Animate(this XtraForm form)
      {
         int sleptTime = 0;
         while (form.Opacity < 1)
         {
            Thread.Sleep(sleptTime);
            form.Update();
            form.Opacity += 0.2;
            sleptTime = 50;
         }
      }

      private static void SetMinMaxSize(this XtraForm form, ResizeMode resizeMode)
      {
         // The client size at call time becomes the minimum. Under None the maximum equals it too,
         // so the form cannot be resized.
         form.MinimumClientSize = form.ClientSize;
         var workingArea = Screen.FromControl(form).WorkingArea;
         switch (resizeMode)
         {
            case ResizeMode.None: form.MaximumClientSize = form.ClientSize; break;
            case ResizeMode.WidthOnly: form.MaximumClientSize = new Size(workingArea.Width, form.ClientSize.Height); break;
            case ResizeMode.HeightOnly: form.MaximumClientSize = new Size(form.ClientSize.Width, workingArea.Height); break;
         }
      }

      private static void UseDefaultSettings(this XtraForm form, Size size)
      {
         var workingArea = Screen.FromControl(form).WorkingArea;
         if (0 < size.Width)
         {
            // Default sizes are capped 100 px below the working area before centring, e.g. a 1920
            // px wide area caps the width at 1820.
            form.Width = Math.Min(size.Width, workingArea.Width - 100);
         }
         if (0 < size.Height)
         {
            form.Height = Math.Min(size.Height, workingArea.Height - 100);
         }
         form.Left = workingArea.Left + (workingArea.Width - form.Width) / 2;
         form.Top = workingArea.Top + (workingArea.Height - form.Height) / 2;
      }

      public static void UseSavedSettings(this XtraForm form, FormWindowState windowState, Point location, Size size, bool animate)
      {
         if (animate)
         {
            // Opacity drops to 0 while the form is hidden, so it reappears transparent and Animate
            // can fade it in.
            form.Visible = false;
            form.Opacity = 0;
            form.Visible = true;
         }

         // A minimized state is restored as Normal. Placement happens in Normal state so Location
         // and Size set the restored bounds.
         if (FormWindowState.Minimized == windowState)
         {
            windowState = FormWindowState.Normal;
         }
         form.WindowState = FormWindowState.Normal;

         var workingArea = Screen.FromControl(form).WorkingArea;
         // A location of (-1000, -1000) means none was saved, so the current location is kept.
         if (new Point(-1000, -1000) != location)
         {
            form.Location = location;
         }
         // If no minimum is set, the current size becomes the minimum before the saved size is
         // applied.
         if (Size.Empty == form.MinimumSize)
         {
            form.MinimumSize = form.Size;
         }
         if (Size.Empty != size)
         {
            form.Size = size;
         }
         else
         {
            // An empty saved size falls back to 1200 by 750, limited to the working area, and the
            // form is centred.
            form.Size = new Size(Math.Min(1200, workingArea.Width), Math.Min(750, workingArea.Height));
            form.Location = new Point(workingArea.Left + (workingArea.Width - form.Width) / 2, workingArea.Top + (workingArea.Height - form.Height) / 2);
         }

         // The next four checks move the window back inside the working area, and the last two
         // shrink it if it is still too large. For example, X 1500 with width 600 on a 1920 px
         // area moves X to 1320.
         if (workingArea.Right < form.Location.X + form.Size.Width - 1)
         {
            form.Location = new Point(workingArea.Right - form.Size.Width, form.Location.Y);
         }
         if (workingArea.Bottom < form.Location.Y + form.Size.Height - 1)
         {
            form.Location = new Point(form.Location.X, workingArea.Bottom - form.Size.Height);
         }
         if (workingArea.Left > form.Location.X)
         {
            form.Location = new Point(workingArea.Left, form.Location.Y);
         }
         if (workingArea.Top > form.Location.Y)
         {
            form.Location = new Point(form.Location.X, workingArea.Top);
         }
         if (workingArea.Right < form.Location.X + form.Size.Width)
         {
            form.Size = new Size(workingArea.Right - form.Location.X, form.Size.Height);
         }
         if (workingArea.Bottom < form.Location.Y + form.Size.Height)
         {
            form.Size = new Size(form.Size.Width, workingArea.Bottom - form.Location.Y);
         }

         // Saves before restoring WindowState so the clamped Normal bounds are recorded.
         // SaveWindowSettings copies location and size only in Normal state.
         SaveWindowSettings(form, new EventArgs());
         form.WindowState = windowState;
         if (animate)
         {
            form.Animate();
         }
      }

      /// <summary>
      /// Does nothing unless Tag holds WindowSettings. Bounds are skipped while maximized or
      /// minimized, so the last normal size and position survive, while the state itself is always
      /// recorded.
      /// </summary>
      public static void SaveWindowSettings(object sender, EventArgs e)
      {
         var form = (XtraForm)sender;
         if (form.Tag is WindowSettings settings)
         {
            if (FormWindowState.Normal == form.WindowState)
            {
               settings.WindowLocation = form.Location;
               settings.WindowSize = form.Size;
            }
            settings.WindowState = form.WindowState;
         }
      }
   }
}
