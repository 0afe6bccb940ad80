/*
 * Holds PDF output and viewer options as public fields with defaults: every permission allowed,
 * single-page layout, fit magnification, thumbnail navigation and start page 1. The menu bar,
 * toolbars and window controls are shown, and the passwords and metadata strings start empty.
 */
using System;

namespace EvlaNia.PdfLib
{
  public class PdfSettings
  {
    #region enum Navigation
    public enum Navigation
    {
      None,
      Thumbnails,
      Bookmarks
    }
    #endregion enum Navigation

    #region enum PageLayout
    public enum PageLayout
    {
      Default,
      SinglePage,
      OneColumn,
      TwoPageLeft,
      TwoColumnLeft,
      TwoPageRight,
      TwoColumnRight
    }
    #endregion enum PageLayout

    #region enum Permissions
    /// <summary>
    /// Each member is a distinct bit, so values combine with bitwise OR.
    /// </summary>
    [Flags]
    public enum Permissions
    {
      Print = 0x0001,
      PrintHiRes = 0x0002,
      Copy = 0x0004,
      Change = 0x0008,
      Comment = 0x0010,
      FillForms = 0x0020,
      ContentAccessible = 0x0040,
      Assemble = 0x0080
    }
    #endregion enum Permissions

    #region enum Magnification
    public enum Magnification
    {
      Default,
      ActualSize,
      Fit,
      FitHorizontal,
      FitVertical,
      Scale10,
      Scale25,
      Scale50,
      Scale75,
      Scale100
    }
    #endregion enum Magnification

    public string UserPassword = string.Empty, OwnerPassword = string.Empty;
    /// <summary>
    /// The default sets all eight bits, 0x00FF.
    /// </summary>
    public Permissions Allowed = Permissions.Print| Permissions.PrintHiRes | Permissions.Copy | Permissions.Change | Permissions.Comment | Permissions.FillForms | Permissions.ContentAccessible | Permissions.Assemble;
    /// <summary>
    /// Left at the enum's default value.
    /// </summary>
    public PdfWriter.Compliance Compliance;
    public PageLayout Layout = PageLayout.SinglePage;
    public int StartPage = 1;
    public Magnification Magnify = Magnification.Fit;
    public bool FullScreen;
    public string Title = string.Empty, Author = string.Empty, Subject = string.Empty, Keywords = string.Empty;
    public bool ResizeToPage, Center;
    public bool ShowTitle, UseCustomProperties, ShowMenuBar = true, ShowToolBars = true;
    public Navigation Navigate = Navigation.Thumbnails;
    public bool ShowWindowControls = true;
    /// <summary>
    /// Starts as an empty array rather than null, so it can be enumerated without a null check.
    /// </summary>
    public string[] CustomProperties = new string[0];
  }
}
