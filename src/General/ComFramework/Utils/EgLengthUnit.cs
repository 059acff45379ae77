/*
 * Lists five length units with values 0 through 4, from Inch to Pixel.
 */
namespace Milavel.General.ComFramework.Utils
{
  public enum EgLengthUnit
  {
    Inch = 0,
    Inch001 = 1,
    Milimeter = 2,
    Centimeter = 3,
    Pixel = 4,
  }
}
