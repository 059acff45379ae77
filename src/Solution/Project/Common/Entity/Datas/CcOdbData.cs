/*
 * Holds only a private size constant of 44 and, unlike the other records, extends no base entity
 * class.
 */
namespace Milavel.Solution.Project.Common.Entity.Datas {
    using System.Runtime.InteropServices;

    /// <summary>
    /// DTエンティティ(Odoメーターデータ)
    /// </summary>
    [ComVisible(true)]
    public class CcOdbData {

        /// <summary>
        /// バイトサイズ
        /// </summary>
        private const int DATASIZE = 44;

        public CcOdbData() {
        }
    }
}
