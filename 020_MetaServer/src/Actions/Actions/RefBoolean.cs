/*
 * Shares one volatile flag by reference between every holder of the same instance.
 */
namespace MetaServer.Actions.Actions
{
    internal class RefBoolean
    {
        public volatile bool True;
    }
}
