/*
 * This is the concrete factory that AcDaoFactory.GetFactory creates as the shared instance; it
 * adds nothing to its base.
 */
namespace Milavel.Solution.Common.Persistence.Bases
{
    public class CcDaoFactory : AcDaoFactory
    {
        #region constructor
        public CcDaoFactory()
        {
        }
        #endregion

        #region destructor
        ~CcDaoFactory()
        {
        }
        #endregion
    }
}
