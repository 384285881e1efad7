using System;
using System.Linq;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosSap
{
    /// <summary>
    /// Classe que aceita apenas os valores de Y, N ou null (para quando houver erro)
    /// Substitui o bool
    /// </summary>
    [Serializable]
    public struct YesOrNoSbo
    {
        private string _value;

        public const string YES = "Y";

        public const string NO = "N";

        public override string ToString()
        {
            return this._value;
        }
        public static YesOrNoSbo Parse(string value)
        {
            YesOrNoSbo yesOrNo = value;

            return yesOrNo;
        }

        public static YesOrNoSbo Parse(bool value)
        {
            YesOrNoSbo yesOrNo = value;

            return yesOrNo;

        }
        /// <summary>
        /// Usando o método XML Serializable do .Net ele ignora o _value (que é privado)
        /// então garantimos que sempre mesmo serializando ele, pegue o "ToString" dele para definir o valor correto na hora de enviar.   
        /// </summary>
        /// <param name="yesOrNo"></param>
        /// <returns></returns>
        public static implicit operator string(YesOrNoSbo yesOrNo)
        {
            return yesOrNo._value;
        }

        public static implicit operator YesOrNoSbo(string stringValue)
        {


            // Null or empty input is read as "N".
            if (string.IsNullOrEmpty(stringValue)) stringValue = NO;

            // This only checks that the text contains Y or N, so a longer string holding either
            // letter is accepted as it is, and the bool conversion then treats it as false unless
            // it is exactly "Y".
            if (!stringValue.Contains(YES) && !stringValue.Contains(NO)) throw new ArgumentException("YesOrNoSbo somente permite Y, N ou NULL para seu valor", stringValue);

            YesOrNoSbo yesOrNoSbo = new YesOrNoSbo();
            yesOrNoSbo._value = stringValue;

            return yesOrNoSbo;
        }

        public static implicit operator YesOrNoSbo(bool boolValue)
        {
            YesOrNoSbo yesOrNoSbo = new YesOrNoSbo();

            yesOrNoSbo._value = boolValue ? YES : NO;

            return yesOrNoSbo;
        }

        /// <summary>
        /// Only the exact value "Y" is true; a default struct with a null value reads as false.
        /// </summary>
        public static implicit operator bool(YesOrNoSbo yesOrNo)
        {
            return yesOrNo._value == YES;
        }
    }
}
