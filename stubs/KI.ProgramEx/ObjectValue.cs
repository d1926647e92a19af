// Stand-in for the KI platform library (KI.ProgramEx): the value list that a parameter page shows.
using System.Collections.Generic;

namespace KI.ProgramEx.ObjectValue
{
    /// <summary>
    /// 一个值：数值，或在选项中的一个选择
    /// </summary>
    public class KOValue
    {
        public string Key;
        public double Number;
        public string Choice;
        public List<string> Options;
    }

    public class KDValues
    {
        public List<KOValue> DValue { get; } = new List<KOValue>();

        public void clear()
        {
            DValue.Clear();
        }

        public void add(string key, double number)
        {
            DValue.Add(new KOValue { Key = key, Number = number });
        }

        public void add(string key, string choice, List<string> options)
        {
            DValue.Add(new KOValue { Key = key, Choice = choice, Options = new List<string>(options) });
        }

        public KOValue getOValueFromKey(string key)
        {
            return DValue.Find(v => v.Key == key);
        }
    }
}
