/*
 * Reads and writes a subclass's public properties as a flat "Name|Value;Name|Value" string, using
 * reflection in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TELLEVAN.PrintEditor
{
    public abstract class SettingModelBase
    {
        /// <summary>
        /// Entries that do not split into exactly two parts are skipped, and a repeated name keeps
        /// its last value. Each matching property is converted according to its type and then set.
        /// A failed conversion or set is written to the console and leaves that property as it was.
        /// Returns this so calls can chain.
        /// </summary>
        public SettingModelBase Init(string config)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            config.Split(';').ToList().ForEach(str =>
            {
                var ss = str.Split('|');
                if (ss.Length == 2)
                {
                    dic[ss[0]] = ss[1];
                }
            });
            GetType().GetProperties().ToList().ForEach(prop =>
            {
                if (dic.ContainsKey(prop.Name))
                {
                    try
                    {
                        object value;
                        if (prop.PropertyType.IsEnum)
                        {
                            value = Enum.Parse(prop.PropertyType, dic[prop.Name]);
                        }
                        else if (prop.PropertyType.Equals(typeof(Guid)))
                        {
                            value = Guid.Parse(dic[prop.Name]);
                        }
                        else
                        {
                            value = Convert.ChangeType(dic[prop.Name], prop.PropertyType);
                        }
                        prop.SetValue(this, value, null);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            });
            return this;
        }

        public override string ToString()
        {
            // Null property values format as empty text. For example, an int property Count
            // holding 3 gives "Count|3", which Init reads back as 3.
            var ss = GetType().GetProperties().ToList().Select(prop => string.Format("{0}|{1}", prop.Name, prop.GetValue(this, null)));
            return string.Join(";", ss);
        }
    }
}
