/*
 * Keeps one shared section and action label, combined in Info as "section: action", so an error
 * report can tell which step was running.
 */
namespace MetaService
{
  internal class ServiceLog
  {
    private static ServiceLog m_Instance = null;

    private string m_Info;

    internal static string Info
    {
      get { return Instance.m_Info; }
    }

    internal static ServiceLog Instance
    {
      get
      {
        return m_Instance ?? (m_Instance = new ServiceLog());
      }
    }

    private string m_Section;

    public static void SetSection(string section)
    {
      SetSection(section, "");
    }

    public static void SetSection(string section, string action)
    {
      Instance.m_Section = section;

      SetAction(action);
    }

    public static void SetAction(string name)
    {
      var i = Instance;

      // For example, section "Stop" with action "Wait for stopped" gives "Stop: Wait for stopped";
      // an empty action leaves just the section.
      i.m_Info = i.m_Section + (string.IsNullOrEmpty(name) ? "" : ": " + name);
    }
  }
}
