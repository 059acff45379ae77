/*
 * Type checks that split on whether the wanted type is an interface: interfaces are found by exact
 * match in the implemented-interface list, classes by IsSubclassOf, and the object overloads by
 * IsInstanceOfType. Each returns false for a null target, and the generic overloads repeat the
 * same rules with typeof(T).
 */
using System;

namespace Milavel.General.ComFramework.Utils
{
  public static class CgTypeUtil
  {
    #region 判定メソッド - 型

    public static bool HasType(Type target, Type type)
    {
      if (!CgInstanceUtil.IsNull(target))
      {
        if (type.IsInterface)
        {
          return HasInterace(target, type);
        }
        else
        {
          // IsSubclassOf excludes the type itself, so HasType(typeof(Exception),
          // typeof(Exception)) is false, while the object overload returns true for an instance of
          // that exact type.
          return HasClass(target, type);
        }
      }

      return false;
    }

    public static bool HasType(object target, Type type)
    {
      if (!CgInstanceUtil.IsNull(target))
      {
        return type.IsInstanceOfType(target);
      }

      return false;
    }

    public static bool HasClass(Type target, Type classType)
    {
      if (!CgInstanceUtil.IsNull(target))
      {
        return target.IsSubclassOf(classType);
      }

      return false;
    }

    public static bool HasInterace(Type target, Type interfaceType)
    {
      if (!CgInstanceUtil.IsNull(target))
      {
        var objectTypes = target.GetInterfaces();
        foreach (var objectType in objectTypes)
        {
          // Exact equality, so an open generic such as IList<> does not match an implemented
          // IList<int>.
          if (objectType == interfaceType)
          {
            return true;

          }
        }
      }
      return false;
    }


    public static bool HasType<T>(Type target)
    {
      if (!CgInstanceUtil.IsNull(target))
      {
        var type = typeof(T);
        if (type.IsInterface)
        {
          return HasInterace<T>(target);
        }
        else
        {
          return HasClass<T>(target);
        }
      }

      return false;
    }

    public static bool HasType<T>(object target)
    {
      if (!CgInstanceUtil.IsNull(target))
      {
        return typeof(T).IsInstanceOfType(target);
      }

      return false;
    }

    public static bool HasClass<T>(Type target)
    {
      if (!CgInstanceUtil.IsNull(target))
      {
        // Same strict rule: a type is not counted as its own subclass.
        return target.IsSubclassOf(typeof(T));
      }

      return false;
    }

    public static bool HasInterace<T>(Type target)
    {
      if (!CgInstanceUtil.IsNull(target))
      {
        var objectTypes = target.GetInterfaces();
        foreach (var objectType in objectTypes)
        {
          if (objectType == typeof(T))
          {
            return true;

          }
        }
      }
      return false;
    }


    #endregion
  }
}
