/*
 * Returns null for NULL in any case or padding; other text goes to Convert.ToDateTime with the
 * current culture.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Conversores
{
    public class DataConverter : ConverterBase
    {
        public override object StringToField(string from)
        {
            if (from.Trim().ToUpper().Equals("NULL")) return null;
            
            return Convert.ToDateTime(from);
        }
    }
}
