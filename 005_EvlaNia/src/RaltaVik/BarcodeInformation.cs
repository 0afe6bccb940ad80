/*
 * Holds a list of barcode type names, empty by default.
 */
using System.Collections.Generic;

namespace RaltaVik
{
  public class BarcodeInformation
  {
    public List<string> Types = new List<string>();
  }
}
