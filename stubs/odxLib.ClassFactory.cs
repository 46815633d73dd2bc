// Stand-in for the class factory of the ODX 2.0.1 data binding (odxLib), which no registry
// serves. It reads an ODX file into the classes of odxLib.cs by name: an element or attribute
// binds to the member of the same name with '_' for '-' (a trailing '_' of the member is
// dropped, case is ignored); members named ..._Choice, ..._ChoiceA or ...Data hold the
// alternatives that stand in the same element; xsi:type picks the class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using LiquidTechnologies.Runtime;
using NormeRen;

namespace odxLib
{
    public static class ClassFactory
    {
        private const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>ODX texts of the enumerations that the program's model types itself.</summary>
        private static readonly Dictionary<string, object> ModelEnumTexts = new Dictionary<string, object>
        {
            { "LAYER", EDocTypes.dDiagLayer },
            { "CONTAINER", EDocTypes.dDiagLayer },
            { "FLASH", EDocTypes.dFlash },
            { "COMPARAM-SPEC", EDocTypes.Undef },
            { "VEHICLE-INFO-SPEC", EDocTypes.Undef },
            { "MULTIPLE-ECU-JOB-SPEC", EDocTypes.Undef },
            { "DOWNLOAD", EDIRECTION.md_Write },
            { "UPLOAD", EDIRECTION.md_Read },
        };

        public static object FromXmlFile(string AFileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(AFileName);
            XmlElement root = doc.DocumentElement;
            if (root.LocalName != "ODX")
                throw new LtInvalidValueException("The root element of " + AFileName + " is " + root.Name + ", not ODX.");

            ODX odx = (ODX)Create(typeof(ODX), root);
            XmlElement section = root.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            odx.ChoiceSelectedElement = section != null ? section.LocalName : "";
            return odx;
        }

        private static object Create(Type AType, XmlElement AElement)
        {
            Type type = Nullable.GetUnderlyingType(AType) ?? AType;
            if (type == typeof(string) || type.IsPrimitive || type.IsEnum)
                return Parse(type, AElement.InnerText);

            object obj = Activator.CreateInstance(ResolveClass(type, AElement));
            foreach (XmlAttribute attribute in AElement.Attributes)
            {
                if (attribute.NamespaceURI != XsiNamespace && attribute.Prefix != "xmlns" && attribute.Name != "xmlns")
                    Assign(obj, attribute.LocalName, attribute);
            }
            if (AElement.ChildNodes.OfType<XmlNode>().Any(n => n is XmlText || n is XmlCDataSection))
            {
                MemberInfo text = Members(obj.GetType())
                    .FirstOrDefault(m => MemberType(m) == typeof(string) && (m.Name == "PrimitiveValue" || m.Name == "V" || m.Name == "HexEncoded"));
                if (text != null)
                    SetValue(obj, text, AElement.InnerText);
            }
            foreach (XmlElement child in AElement.ChildNodes.OfType<XmlElement>())
            {
                Assign(obj, child.LocalName, child);
            }
            return obj;
        }

        /// <summary>The class named by xsi:type, or by the element itself where the member is abstract.</summary>
        private static Type ResolveClass(Type AType, XmlElement AElement)
        {
            string xsiType = AElement.GetAttribute("type", XsiNamespace);
            if (xsiType == "" && !AType.IsAbstract)
                return AType;

            string[] names = { MemberName(xsiType), MemberName(xsiType) + "_v201", MemberName(AElement.LocalName) };
            foreach (string name in names)
            {
                Type candidate = typeof(ClassFactory).Assembly.GetType("odxLib." + name);
                if (candidate != null && !candidate.IsAbstract && AType.IsAssignableFrom(candidate))
                    return candidate;
            }
            if (!AType.IsAbstract)
                return AType;
            throw new LtInvalidValueException("Unknown xsi:type '" + xsiType + "' of " + AElement.Name + ".");
        }

        /// <summary>
        /// Binds one attribute or child element to the member of its name, else to a choice member
        /// that takes it. Returns false, changing nothing, where no member takes it.
        /// </summary>
        private static bool Assign(object AObject, string AXmlName, XmlNode ASource)
        {
            string name = MemberName(AXmlName);
            MemberInfo member = Members(AObject.GetType()).FirstOrDefault(m => string.Equals(m.Name.TrimEnd('_'), name, StringComparison.OrdinalIgnoreCase));
            if (member != null)
            {
                Type type = MemberType(member);
                if (IsList(type))
                    ((IList)GetOrCreate(AObject, member)).Add(Create(type.GetGenericArguments()[0], (XmlElement)ASource));
                else if (ASource is XmlElement)
                    SetValue(AObject, member, Create(type, (XmlElement)ASource));
                else
                    SetValue(AObject, member, Parse(Nullable.GetUnderlyingType(type) ?? type, ASource.Value));
                return true;
            }

            foreach (MemberInfo choice in Members(AObject.GetType()).Where(IsChoice))
            {
                Type type = MemberType(choice);
                if (IsList(type))
                {
                    object alternative = Activator.CreateInstance(type.GetGenericArguments()[0]);
                    if (Assign(alternative, AXmlName, ASource))
                    {
                        ((IList)GetOrCreate(AObject, choice)).Add(alternative);
                        return true;
                    }
                }
                else
                {
                    object alternative = GetValue(AObject, choice) ?? Activator.CreateInstance(type);
                    if (Assign(alternative, AXmlName, ASource))
                    {
                        SetValue(AObject, choice, alternative);
                        return true;
                    }
                }
            }
            return false;
        }

        private static object Parse(Type AType, string AText)
        {
            if (AType == typeof(string))
                return AText;
            string text = AText.Trim();
            if (AType == typeof(bool))
                return XmlConvert.ToBoolean(text);
            if (AType.IsEnum)
            {
                object value;
                if (ModelEnumTexts.TryGetValue(text, out value) && value.GetType() == AType)
                    return value;
                foreach (string name in Enum.GetNames(AType))
                {
                    if (Letters(name) == Letters(text))
                        return Enum.Parse(AType, name);
                }
                throw new FormatException("'" + text + "' is not a value of " + AType.Name + ".");
            }
            return Convert.ChangeType(text, AType, CultureInfo.InvariantCulture);
        }

        private static string Letters(string AText)
        {
            return new string(AText.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        }

        private static string MemberName(string AXmlName)
        {
            return AXmlName.Replace('-', '_');
        }

        private static bool IsList(Type AType)
        {
            return AType.IsGenericType && AType.GetGenericTypeDefinition() == typeof(List<>);
        }

        private static bool IsChoice(MemberInfo AMember)
        {
            Type type = MemberType(AMember);
            Type element = IsList(type) ? type.GetGenericArguments()[0] : type;
            string name = AMember.Name;
            return element.Namespace == "odxLib"
                && (name.EndsWith("Choice", StringComparison.Ordinal) || name.EndsWith("ChoiceA", StringComparison.Ordinal)
                    || name.EndsWith("Data", StringComparison.Ordinal));
        }

        private static IEnumerable<MemberInfo> Members(Type AType)
        {
            return AType.GetFields(BindingFlags.Public | BindingFlags.Instance).Cast<MemberInfo>()
                .Concat(AType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.GetIndexParameters().Length == 0));
        }

        private static Type MemberType(MemberInfo AMember)
        {
            return AMember is FieldInfo ? ((FieldInfo)AMember).FieldType : ((PropertyInfo)AMember).PropertyType;
        }

        private static object GetValue(object AObject, MemberInfo AMember)
        {
            return AMember is FieldInfo ? ((FieldInfo)AMember).GetValue(AObject) : ((PropertyInfo)AMember).GetValue(AObject);
        }

        private static void SetValue(object AObject, MemberInfo AMember, object AValue)
        {
            if (AMember is FieldInfo)
                ((FieldInfo)AMember).SetValue(AObject, AValue);
            else
                ((PropertyInfo)AMember).SetValue(AObject, AValue);
        }

        private static object GetOrCreate(object AObject, MemberInfo AMember)
        {
            object value = GetValue(AObject, AMember);
            if (value == null)
            {
                value = Activator.CreateInstance(MemberType(AMember));
                SetValue(AObject, AMember, value);
            }
            return value;
        }
    }
}
