/*
 * Delegate type that takes a FileInfo and returns a Boolean verdict on that file.
 */
namespace Milavel.General.ComFramework.Files
{
  using System;
  using System.IO;

  public delegate Boolean FileValidationHandler( FileInfo fileInfo );
}
