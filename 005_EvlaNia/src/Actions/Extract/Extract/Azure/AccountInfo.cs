/*
 * Holds one quota entry: current usage, limit, next reset time, period, status, unit and a name
 * pair. The lowercase properties hold the raw values, and the capitalized ones convert them on
 * every read, so a missing or malformed value throws only when its typed view is used.
 */
using System;
using System.Net.Http;
using System.Transactions;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DevExpress.XtraBars;
using RaltaVik;
using RaltaVik.Database;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using EvlaNia.Actions.EditVrs;
using MiroNor;
using Newtonsoft.Json;
using DevExpress.XtraEditors;
using System.Globalization;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
  public class AccountInfo
  {
    /// <summary>
    /// Convert.ToInt32 on a double rounds to the nearest integer with ties going to even, so 2.5
    /// gives 2 and 3.5 gives 4.
    /// </summary>
    public int MaximumCalls { get { return Convert.ToInt32(limit); } }
    public int UsedCalls { get { return Convert.ToInt32(currentValue); } }
    /// <summary>
    /// RoundtripKind keeps the kind implied by the text, so a trailing Z yields a UTC DateTime
    /// instead of local time.
    /// </summary>
    public DateTime ResetTime { get { return DateTime.Parse(nextResetTime, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind); } }
    /// <summary>
    /// Takes the text before the first '.' as the day count, so "30.00:00:00" gives 30; a null
    /// quotaPeriod throws here.
    /// </summary>
    public int ResetCycleDays { get { return Convert.ToInt32(quotaPeriod.Split('.')[0]); } }

    public double currentValue { get; set; }
    public double limit { get; set; }
    public string nextResetTime { get; set; }
    public string quotaPeriod { get; set; }
    public string status { get; set; }
    public string unit { get; set; }
    public Names name { get; set; }

    public class Names
    {
      public string localizedValue { get; set; }
      public string value { get; set; }
    }
  }
}
