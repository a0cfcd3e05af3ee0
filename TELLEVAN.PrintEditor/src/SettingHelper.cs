/*
 * Holds typed settings keyed by their settings class, loading them once from an ini file beside
 * the executable in the static constructor. Each line is a full type name, '=', and text passed to
 * that type's Init. Reads fall back to a fresh default instance, and every write rewrites the
 * whole file from the in-memory dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;

namespace TELLEVAN.PrintEditor
{
    /// <summary>
    /// 应用配置参数帮助类,可以配置功能相关的参数
    /// 新增一个参数需要配置一个类继承自 SettingModelBase，并通过 Init(string value) 初始化
    /// </summary>
    public class SettingHelper
    {
        static readonly string FileFullName = string.Format("{0}/FuncSetting.ini", AppDomain.CurrentDomain.BaseDirectory);
        static Dictionary<Type, SettingModelBase> DicSettingModel = new Dictionary<Type, SettingModelBase>();
        static SettingHelper()
        {
            if (File.Exists(FileFullName))
            {
                var assemble = typeof(SettingModelBase).Assembly;
                File.ReadAllLines(FileFullName).ToList().ForEach(str =>
                {
                    var items = str.Split('=');
                    // Lines without '=' are skipped, and so are lines with more than one, such as
                    // those whose value itself contains '='.
                    if (items.Length == 2)
                    {
                        var type = assemble.GetType(items[0]);
                        // A type no longer in the assembly, as after a rename, is skipped like a bad line.
                        if (type == null) return;
                        var obj = ((SettingModelBase)Activator.CreateInstance(type)).Init(items[1]);
                        DicSettingModel[type] = obj;
                    }
                });
            }
        }
        static void SetSettingToFile()
        {
            var lstStr = DicSettingModel.Select(a =>
            {
                // Type.ToString gives the full name that GetType reads back; each value's ToString
                // must produce text its Init accepts.
                return string.Format("{0}={1}", a.Key, a.Value);
            });
            File.WriteAllLines(FileFullName, lstStr);
        }
        public static T GetSetting<T>() where T : SettingModelBase, new()
        {
            if (DicSettingModel.ContainsKey(typeof(T)))
            {
                return (T)DicSettingModel[typeof(T)];
            }
            // A missing setting yields a new default on each call without storing it, so changes
            // persist only through SetSetting.
            return new T();
        }
        public static void SetSetting<T>(T model) where T : SettingModelBase
        {
            DicSettingModel[typeof(T)] = model;
            SetSettingToFile();
        }
    }
}
