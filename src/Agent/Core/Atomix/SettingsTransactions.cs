/*
 * Declares a transaction object with one untyped, publicly writable State field, and a marker
 * class with no members.
 */
namespace Jalvavel.Agent
{
    internal class SettingsTransaction205cf
    {
        public object State;

        public SettingsTransaction205cf()
        {
        }
    }

    internal class SettingsTransactionMarker205cf
    {
        public SettingsTransactionMarker205cf()
        {
        }
    }
}
