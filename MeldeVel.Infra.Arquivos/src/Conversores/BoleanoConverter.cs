/*
 * Replaces NULL and 0 with false and 1 with true before Convert.ToBoolean parses the text.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Conversores
{
    public class BoleanoConverter : ConverterBase
    {
        public override object StringToField(string from)
        {
            return Convert.ToBoolean(from.Replace("NULL", "false").Replace("0", "false").Replace("1", "true"));
        }
    }
}
