/*
 * Holds one process-wide static count that Create raises and Delete lowers.
 */
namespace EvlaNia
{
    public class Counter
    {
        static int m_Count = 0;

        public static void Create()
        {
            m_Count++;
        }

        public static void Delete()
        {
            m_Count--;
        }
    }
}
