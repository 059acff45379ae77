/*
 * Provides one process-wide IcDaoFactory, created lazily as a CcDaoFactory on the first GetFactory
 * call.
 */
namespace Milavel.Solution.Common.Persistence.Bases
{
    public abstract class AcDaoFactory : IcDaoFactory
    {
        #region static

        private static object __syncRoot = new object();

        /// <summary>
        /// Volatile, so a thread that reads a non-null reference outside the lock sees a fully
        /// constructed factory.
        /// </summary>
        private volatile static IcDaoFactory __factory = null;

        #region public method
        public static IcDaoFactory GetFactory()
        {
            if (null == __factory)
            {
                lock (__syncRoot)
                {
                    // This second null check inside the lock stops two threads that both passed
                    // the first check from creating two factories.
                    if (null == __factory)
                    {
                        __factory = new CcDaoFactory();
                    }
                }
            }
            return __factory;
        }
        #endregion

        #endregion

        #region constructor
        protected AcDaoFactory()
        {
        }
        #endregion

        #region destructor
        ~AcDaoFactory()
        {
        }
        #endregion
    }
}
