/*
 * Delegate type that takes a path string and returns a Boolean verdict on it.
 */
namespace Milavel.General.ComFramework.Files
{
  using System;

  public delegate Boolean PathValidationHandler( String path );
}
