using System;
using System.IO;
using Milavel.General.ComFramework.Files;

namespace Milavel.Solution.Common.Framework.Utils {

    /// <summary>
    /// ディレクトユーティリティ
    /// </summary>
    public class CcDirectoryUtil {

        /// <summary>
        /// Move
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public static bool Move( string source, string destination ) {
            bool stat = true;
            try {
                // This fails if the destination already exists; callers with an existing target go
                // through MoveTo.
                Directory.Move( source,destination );
            } catch( Exception ) {
                // Every exception turns into a false result, and the cause is not kept.
                stat = false;
            }

            return stat;
        }

        /// <summary>
        /// MoveTo
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <param name="update"></param>
        /// <returns></returns>
        public static bool MoveTo( string source, string destination, bool update = true
         ) {
            var sDi = new DirectoryInfo( source );
            var wDi = new DirectoryInfo( destination );
            bool result = true;

            // 移動先になければ、一括移動可能
            if( !wDi.Exists ) {
                // When the destination does not exist, the whole tree moves in one call and the
                // result is that of Move.
                return Move( source, destination );
            } else {

                // ファイルをコピー
                foreach( FileInfo fi in sDi.GetFiles() ) {
                    // The path is built with a backslash, which assumes Windows separators.
                    string wS = wDi.FullName + @"\" + fi.Name;
                    // Files are copied, not moved, and update controls whether files already at
                    // the destination are overwritten.
                    fi.CopyTo( wS,update );
                }

                // ディレクトリをコピー（再帰を使用）
                foreach( DirectoryInfo di in sDi.GetDirectories() ) {
                    string wS = wDi.FullName + @"\" + di.Name;
                    // Subfolders go through MoveTo as well, so each one either moves whole or
                    // merges into an existing one.
                    result = MoveTo( di.FullName, wS, update ) && result;
                }

                // 削除
                if( result ) { result = CgDirectoryUtil.Delete( source ); }

                // After merging, the source is deleted only when every subfolder moved, and the
                // returned value is the result of that delete.
                return result;
            }
        }
    }
}
