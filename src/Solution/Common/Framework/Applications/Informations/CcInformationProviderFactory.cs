/*
 * Lets the generic information framework create this application's provider. The overridden Create
 * returns a CcInformationProvider, so the base factory hands out the folder locations defined in
 * that class.
 */
using Milavel.General.WinFramework.Applications.Informations;

namespace Milavel.Solution.Common.Framework.Applications.Informations
{
    public class CcInformationProviderFactory : AgInformationProviderFactory
    {
        #region const
        #endregion

        #region field
        #endregion

        #region readonly
        #endregion
        
        #region constructor
        public CcInformationProviderFactory()
        {
        }
        #endregion

        #region destructor
        ~CcInformationProviderFactory()
        {
        }
        #endregion

        #region property
        #endregion

        #region method

        #region public
        #endregion

        #region protected

        #region override
        /// <summary>
        /// Invoked by the base factory; each call builds a new provider instance.
        /// </summary>
        protected override IgInformationProvider Create()
        {
            return new CcInformationProvider();
        }
        #endregion

        #endregion

        #region private
        #endregion

        #endregion
    }
}
