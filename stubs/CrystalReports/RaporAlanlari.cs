/*
 * Part of the report stand-in: reads the fields of a report row for the viewer.
 */
using System;
using System.Linq;
using System.Reflection;

namespace CrystalDecisions.Shared
{
    public static class RaporAlanlari
    {
        public static MemberInfo[] Al(Type tip)
        {
            return tip.GetMembers(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m is FieldInfo || (m is PropertyInfo p && p.GetIndexParameters().Length == 0))
                .ToArray();
        }

        public static object[] Degerler(object satir, MemberInfo[] alanlar)
        {
            return alanlar.Select(m => m is FieldInfo f ? f.GetValue(satir) : ((PropertyInfo)m).GetValue(satir))
                .Select(d => d == null ? "" : d.ToString()).ToArray<object>();
        }
    }
}
