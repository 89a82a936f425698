/*
 * Enum helpers that read DescriptionAttribute text and convert strings or ints to an enum type.
 * They also build value and description lists for selection controls. GetEnumList relies on
 * GetDescription, so a member without a DescriptionAttribute shows up with a null Description.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace FinDataLib
{
    public static class clsEnums
    {
        /// <summary>
        /// Finds the public field named after the value and returns its DescriptionAttribute text.
        /// Returns null when the value has no single name, such as an undefined number or a
        /// combination of flags, or when the member has no attribute.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            Type type = value.GetType();
            string name = Enum.GetName(type, value);
            if (name != null)
            {
                System.Reflection.FieldInfo field = type.GetField(name);
                if (field != null)
                {

                    System.ComponentModel.DescriptionAttribute attr =
                        System.Attribute.GetCustomAttribute(field,
                        typeof(System.ComponentModel.DescriptionAttribute)) as System.ComponentModel.DescriptionAttribute;
                    if (attr != null)
                    {
                        return attr.Description;
                    }
                }
            }
            return null;
        }
        public static string GetDescriptionName(this Enum value)
        {

            // Returns null for a value that is not a defined member.
            return Enum.GetName(value.GetType(), value);
        }
        /// <summary>
        /// The parse ignores case and, through Enum.TryParse, also accepts numeric text. Text that
        /// cannot be parsed gives default(T), which is the member with value 0 if one exists.
        /// </summary>
        public static T GetEnumValue<T>(string str) where T : struct, IConvertible
        {
            if (!typeof(T).IsEnum)
            {
                throw new Exception("T must be an Enumeration type.");
            }
            T val;
            return Enum.TryParse<T>(str, true, out val) ? val : default(T);
        }


        /// <summary>
        /// Enum.ToObject does not check that intValue is a defined member, so an unknown id yields
        /// a value with no name.
        /// </summary>
        public static T GetEnumValue<T>(int intValue) where T : struct, IConvertible
        {
            Type t = typeof(T);
            if (!t.IsEnum)
            {
                throw new Exception("T must be an Enumeration type.");
            }


            return (T)Enum.ToObject(t, intValue);
        }

        public class EnumItem
        {
            public string Value { get; set; }

            public string Description { get; set; }
        }

        public static List<EnumItem> GetEnumList<T>() where T : struct, IConvertible
        {
            Type t = typeof(T);



            List<EnumItem> L = new List<EnumItem>();


            foreach (Enum en in Enum.GetValues(t).Cast<Enum>())
            {
                EnumItem e = new EnumItem();
                // For an int-backed enum the hash code equals the numeric value, e.g.
                // DealerStatus.Approved gives "3".
                e.Value = en.GetHashCode().ToString();



                e.Description = en.GetDescription();
                L.Add(e);
            }
            return L;

        }

        public class StatusItem
        {
            public string Value { get; set; }

            public int Index { get; set; }
        }
    }
}
