/*
 * Holds one string key together with its value, which may be any object.
 */
namespace Jalvavel.Agent.Licensing {
    public class FeatureKeyEntry {
        public string key;
        public object value;
    }
}
