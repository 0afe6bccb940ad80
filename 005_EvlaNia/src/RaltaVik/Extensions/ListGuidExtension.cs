/*
 * Appends GUIDs to a list, skipping Guid.Empty and any GUID already present, including repeats
 * within the same call.
 */
using System.Collections.Generic;
using System.Linq;

namespace RaltaVik.Extensions
{
    public static class ListGuidExtension
    {
        public static void Append(this List<System.Guid> list, System.Guid[] guids)
        {
            foreach (var guid in guids)
            {
                if (System.Guid.Empty != guid && false == list.Contains(guid)) list.Add(guid);
            }
        }
    }
}
