/*
 * Attaches an integer key and a display name to enum fields and reads them back by reflection:
 * GetKeyNameList collects every marked public member of a type, in the order reflection returns
 * them, and GetName searches that list for a key.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Milavel.General.ComFramework.Utils;

namespace Milavel.General.ComFramework.SubClasses.Systems
{
  [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
  public class CgEnumFieldAttribute : Attribute
  {
    private int _key;
    private string _name;

    public static List<KeyValuePair<int, string>> GetKeyNameList(Type enumType)
    {
      var ret = new List<KeyValuePair<int, string>>();

      // GetMembers returns only public members; enum values are public static fields, so each
      // marked value is found, and duplicate keys are kept as separate entries.
      var fields = enumType.GetMembers();
      foreach (var field in fields)
      {
        var customAttributes = Attribute.GetCustomAttributes(field, typeof(CgEnumFieldAttribute));
        foreach (var attribute in customAttributes)
        {
          var targetObj = attribute as CgEnumFieldAttribute;
          if (!CgInstanceUtil.IsNull(targetObj))
          {
            var key = targetObj.Key;
            var name = targetObj.Name;

            var item = new KeyValuePair<int, string>(key, name);
            ret.Add(item);
          }
        }
      }

      return ret;
    }

    public static string GetName(Type enumType, int key)
    {
      var ret = "";

      var list = GetKeyNameList(enumType);
      if (CgInstanceUtil.IsAlived(list))
      {
        // Find returns the first pair with that key; on no match it returns a default pair whose
        // Value is null.
        var item = list.Find(a => (a.Key == key));
        ret = (CgInstanceUtil.IsAlived(item)) ? item.Value : "";
      }
      return ret;
    }

    public CgEnumFieldAttribute(int key, string name)
    {
      this.InitializeInstance(key, name);
    }

    public int Key
    {
      get { return _key; }
    }

    public string Name
    {
      get { return _name; }
    }

    private void InitializeInstance(int key, string name)
    {
      _key = key;
      _name = name;
    }
  }
}
