/*
 * Hands out one lazily created T per closed generic type: GetInstance checks _instance, locks
 * syslock, checks again, then calls T's parameterless constructor.
 */
namespace norviNo
{
    public class Singleton<T> where T : class,new()
    {
        private static readonly object syslock = new object();
        
        public static T GetInstance()
        {
            if (_instance == null)
            {
                lock (syslock)
                {
                    if (_instance == null)
                    {
                        _instance = new T();
                    }
                }
            }
            return _instance;
        }

        private static T _instance;
    }
}
