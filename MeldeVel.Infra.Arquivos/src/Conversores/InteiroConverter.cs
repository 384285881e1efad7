/*
 * Parses an int after replacing NULL with 0; other non-numeric text throws FormatException.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Conversores
{
    public class InteiroConverter : ConverterBase
    {
        public override object StringToField(string from)
        {
            return Convert.ToInt32(from.Replace("NULL", "0"));
        }
    }
}
