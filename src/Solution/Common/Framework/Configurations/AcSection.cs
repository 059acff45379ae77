/*
 * Abstract base shared by the configuration sections: subclasses chain their default constructors
 * to the first constructor and their copy constructors, which Clone uses, to the second, whose
 * private hooks do nothing here.
 */
using Milavel.General.ComFramework.Configurations;

namespace Milavel.Solution.Common.Framework.Configurations
{
	public abstract class AcSection : AgSection, IcSection
	{
		//--------------------------------------------------------------
		// Constructors and Destructor
		//--------------------------------------------------------------
		protected AcSection()
		{
			InitializeInstance();
		}

		protected AcSection(AcSection source)
		{
			CloneInstance(source);
		}

		~AcSection()
		{
		}
		
		//--------------------------------------------------------------
		// Private Methods
		//--------------------------------------------------------------
		private void InitializeInstance()
		{
		}

		private void CloneInstance(AcSection source)
		{
		}
	}
}
