using System.Reflection;
using System.Runtime.InteropServices;

// アプリケーション名・会社名・バージョン（タイトル、フォルダー名、バージョンチェックに使う）
[assembly: AssemblyTitle("OperationReport")]
[assembly: AssemblyDescription("ドライブレコーダーの記録から運行日報を作成します。")]
[assembly: AssemblyCompany("Milavel")]
[assembly: AssemblyProduct("OperationReport")]
[assembly: AssemblyCopyright("Copyright © Milavel")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
