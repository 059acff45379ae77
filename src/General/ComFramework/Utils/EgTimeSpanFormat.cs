/*
 * Lists two elapsed-time layouts with values 0 and 1.
 */
namespace Milavel.General.ComFramework.Utils
{
  public enum EgTimeSpanFormat
  {
    HH6MM6SS = 0,
    HH6MM = 1,
  }
}
