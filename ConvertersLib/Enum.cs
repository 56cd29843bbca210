using System;

namespace ConvertersLib
{
    /// <summary>
    /// Language must equal CurrentLanguage.Name exactly, e.g. "es", for its Description to be used.
    /// </summary>
    public class LocalDescriptionAttribute:Attribute
    {
        string description;
        string language;

        public LocalDescriptionAttribute(string description, string language)
        {
            this.description = description;
            this.language = language;
        }
        public string Description
        {
            get { return this.description; }
        }
        public string Language
        {
            get { return this.language; }
        }
    }
    /// <summary>
    /// Named like System.Enum, so inside this namespace the system type must be written out in
    /// full.
    /// </summary>
    public static class Enum
    {
        public static string GetDescription(this System.Enum value)
        {
            System.Reflection.FieldInfo fi;
            // Combined flags and undefined values have no matching field, so they fall back to
            // ToString().
            fi = value.GetType().GetField(value.ToString());
            //Si no hay campo retorna el nombre del valor
            if (fi != null)
            {
                LocalDescriptionAttribute[] attributes;
                attributes = (LocalDescriptionAttribute[])fi.GetCustomAttributes(typeof(LocalDescriptionAttribute), false);
                // indica si tiene implementado un requerimiento especial localizado
                if (attributes.Length > 0)
                {
                    // buscar en los atributos definidos que requerimientos especiales de descripcion

                    foreach (LocalDescriptionAttribute att in attributes)
                    {
                        // The first match for the current UI language wins; otherwise
                        // DescriptionAttribute is used, then the member name.
                        if (att.Language == CurrentLanguage.Name)
                            return att.Description;
                    }
                }
                // es descripcion por defecto , si no hay especial la obtiene de la instancia
                System.ComponentModel.DescriptionAttribute[] descriptionAttributes;
                descriptionAttributes = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                if (descriptionAttributes.Length > 0)
                {
                    return descriptionAttributes[0].Description;
                }
                else
                {
                    return value.ToString();
                }
            }
            else
            {
                return value.ToString();
            }
        }
        public static object Parse(Type enumType, string value)
        {
            return Parse(enumType, value, false);
        }

        /// <summary>
        /// Converts the string representation to its enumerated type equivalent. A parameter specified whether the operation is case-sensitive.<see href="http://msdn.microsoft.com/es-es/library/9x3t19xy.aspx">Método de MSDN</see>
        /// </summary>
        public static object Parse(Type enumType, string value, bool ignoreCase)
        {
            // Null or empty gives the enum's zero value, even if no member defines it.
            if (string.IsNullOrEmpty(value))
            {
                return Activator.CreateInstance(enumType);
            }
            else
            {
                // verificar si el valor es un requerimiento especial
                if (ignoreCase)
                    value = value.ToLower();
                // Descriptions always match ignoring case, whatever ignoreCase says, and only in
                // the current language. The first member in GetValues order wins. If none matches,
                // System.Enum.Parse accepts names or numbers and throws on anything else.
                foreach (System.Enum val in System.Enum.GetValues(enumType))
                {
                    if (string.Equals(Enum.GetDescription(val), value, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return val;
                    }
                }
                // verificar en juego de caracter español si falla la operacion , ya que los enum no contemplan espacio
                return System.Enum.Parse(enumType, value, ignoreCase);
            }
        }
    }
}
