/*
 * Check-digit and remainder arithmetic over strings of decimal digits, plus the due-date factor of
 * Brazilian bank slips. Each digit method walks the string from the rightmost character,
 * multiplies each digit by a weight from a fixed cycle and sums; the methods differ only in the
 * weight cycle and in how the sum becomes a result. A character that is not a digit makes
 * Convert.ToInt32 throw FormatException, and an empty string leaves the sum at zero.
 */
using System;

namespace MeldeVel.Infra.Arquivos.ModulosDeCalculos
{
    public class ModuloCalculo : IModuloCalculo
    {
        /// <summary>
        /// Sums the decimal digits of values of 10 or more, so 14 gives 5 and 18 gives 9; smaller
        /// values, negatives included, are returned unchanged.
        /// </summary>
        internal static int galtavex(int valor)
        {
            if (valor >= 10)
            {
                int somaDigitos = 0;
                var valorEmString = valor.ToString();
                for (var i = valorEmString.Length - 1; i >= 0; i += -1)
                {
                    somaDigitos += Convert.ToInt32(valorEmString.Substring(i, 1));
                }

                return somaDigitos;
            }
            return valor;
        }
        /// <summary>
        /// Weights alternate 2, 1, 2, ... from the right. With somaAlg each product is reduced to
        /// its digit sum, otherwise added whole; the digit is 10 minus the sum modulo 10, with 10
        /// mapped to 0. Example "79": 9×2=18 reduced to 9, plus 7×1=7, sum 16, digit 4; without
        /// somaAlg the sum is 25 and the digit 5.
        /// </summary>
        public int CalculaDigitoModulo10(string numero, bool somaAlg = true)
        {
            var soma = 0;
            var fatorAlgarismo = 2;
            for (var i = numero.Length - 1; i >= 0; i += -1)
            {
                var m = Convert.ToInt32(numero.Substring(i, 1)) * fatorAlgarismo;
                soma += (somaAlg) ?  galtavex(m) : m;

                if (fatorAlgarismo < 2)
                {
                    fatorAlgarismo++;
                }
                else
                {
                    fatorAlgarismo = 1;
                }
            }

            var retorno = 10 - (soma % 10);
            if (retorno > 9)
            {
                retorno = 0;
            }

            return retorno;
        }

        /// <summary>
        /// Gives the same result as CalculaDigitoModulo10 with somaAlg: a product is at most 18,
        /// and subtracting 9 from 10 to 18 equals its digit sum.
        /// </summary>
        public int CalculaDigitoModulo10FatorPesoMenos9(string numero)
        {
            var soma = 0;
            var fatorAlgarismo = 2;
            for (var i = numero.Length - 1; i >= 0; i += -1)
            {
                var m = Convert.ToInt32(numero.Substring(i, 1)) * fatorAlgarismo;
                soma += (m > 9) ? m - 9 : m;

                if (fatorAlgarismo < 2)
                {
                    fatorAlgarismo++;
                }
                else
                {
                    fatorAlgarismo = 1;
                }
            }

            var retorno = 10 - (soma % 10);
            if (retorno > 9)
            {
                retorno = 0;
            }

            return retorno;
        }

        /// <summary>
        /// Weights cycle 2 to 9 from the right; the result is 11 minus the sum modulo 11, with
        /// remainders 0 and 1 (results 11 and 10) both mapped to 1, so it is always 1 to 9. Example
        /// "261533": 6+9+20+5+36+14=90, 90 mod 11 = 2, digit 9.
        /// </summary>
        public int CalculaDigitoModulo11(string numero)
        {
            var soma = 0;
            var fatorAlgarismo = 2;
            for (var i = numero.Length - 1; i >= 0; i += -1)
            {
                soma += Convert.ToInt32(numero.Substring(i, 1)) * fatorAlgarismo;
                if (fatorAlgarismo < 9)
                {
                    fatorAlgarismo++;
                }
                else
                {
                    fatorAlgarismo = 2;
                }
            }

            var retorno = 11 - (soma % 11);

            if (retorno > 9)
            {
                retorno = 0;
            }

            if (retorno == 0)
            {
                retorno = 1;
            }

            return retorno;
        }

        /// <summary>
        /// Returns the raw remainder 0 to 10 and leaves the digit rule to the caller; the sum is
        /// multiplied by fatorMultiplicacaoResultado before the modulo, so a sum of 90 with factor
        /// 10 gives 900 mod 11 = 9.
        /// </summary>
        public int ObterRestoDoCalculoModulo11(string numero, int fatorMultiplicacaoResultado = 1)
        {
            var soma = 0;
            var fatorAlgarismo = 2;
            for (var i = numero.Length - 1; i >= 0; i += -1)
            {
                soma += Convert.ToInt32(numero.Substring(i, 1)) * fatorAlgarismo;
                if (fatorAlgarismo < 9)
                {
                    fatorAlgarismo++;
                }
                else
                {
                    fatorAlgarismo = 2;
                }
            }

            soma = soma * fatorMultiplicacaoResultado;

            return soma % 11;
        }

        /// <summary>
        /// Same as ObterRestoDoCalculoModulo11 but with weights cycling 2 to 8.
        /// </summary>
        public int ObterRestoDoCalculoModulo11Peso8(string numero, int fatorMultiplicacaoResultado = 1)
        {
            var soma = 0;
            var fatorAlgarismo = 2;
            for (var i = numero.Length - 1; i >= 0; i += -1)
            {
                soma += Convert.ToInt32(numero.Substring(i, 1)) * fatorAlgarismo;
                if (fatorAlgarismo < 8)
                {
                    fatorAlgarismo++;
                }
                else
                {
                    fatorAlgarismo = 2;
                }
            }

            soma = soma * fatorMultiplicacaoResultado;

            return soma % 11;
        }


        /// <summary>
        /// Weights run downward 9, 8, ..., 2 from the rightmost digit and then restart at 9.
        /// </summary>
        public int ObterRestoDoCalculoModulo11Reverso(string numero, int fatorMultiplicacaoResultado = 1)
        {
            var soma = 0;
            var fatorAlgarismo = 9;
            for (var i = numero.Length - 1; i >= 0; i += -1)
            {
                soma += Convert.ToInt32(numero.Substring(i, 1)) * fatorAlgarismo;
                if (fatorAlgarismo > 2)
                {
                    fatorAlgarismo--;
                }
                else
                {
                    fatorAlgarismo = 9;
                }
            }

            soma = soma * fatorMultiplicacaoResultado;

            return soma % 11;
        }

        /// <summary>
        /// Weights cycle 2 to 7.
        /// </summary>
        public int ObterRestoDoCalculoModulo11Base7(string numero, int fatorMultiplicacaoResultado = 1)
        {
            var soma = 0;
            var fatorAlgarismo = 2;
            for (var i = numero.Length - 1; i >= 0; i += -1)
            {
                soma += Convert.ToInt32(numero.Substring(i, 1)) * fatorAlgarismo;
                if (fatorAlgarismo < 7)
                {
                    fatorAlgarismo++;
                }
                else
                {
                    fatorAlgarismo = 2;
                }
            }

            soma = soma * fatorMultiplicacaoResultado;

            return soma % 11;
        }

        /// <summary>
        /// Weights cycle 2 to 10.
        /// </summary>
        public int ObterRestoDoCalculoModulo11Base10(string numero, int fatorMultiplicacaoResultado = 1)
        {
            var soma = 0;
            var fatorAlgarismo = 2;
            for (var i = numero.Length - 1; i >= 0; i += -1)
            {
                soma += Convert.ToInt32(numero.Substring(i, 1)) * fatorAlgarismo;
                if (fatorAlgarismo < 10)
                {
                    fatorAlgarismo++;
                }
                else
                {
                    fatorAlgarismo = 2;
                }
            }

            soma = soma * fatorMultiplicacaoResultado;

            return soma % 11;
        }

        /// <summary>
        /// The range test compares the full DateTime, while the day count uses only its Date part.
        /// </summary>
        public int CalculaFatorVencimento(DateTime dataVencto)
        {
            var valorRetorno = 0;
            if (dataVencto > new DateTime(2000, 07, 03) && dataVencto < new DateTime(2025, 02, 22))
            {
                // Para boletos cujo vencimento é entre 03-Jul-2000 e 21-Fev-2025 use esta data base.
                //   Daqui a aproximadamente 25anos voltaremos para esta data. 
                valorRetorno = (int) (dataVencto.Date - new DateTime(2000, 07, 03)).TotalDays;
                // Example: 2000-07-04 gives 1 + 1000 = 1001, and 2025-02-21 gives 8999 + 1000 =
                // 9999.
                return valorRetorno + 1000;
            }
            // Se a data de vencimento NÃO estiver nestas regras sera usada a regra padrão FEBRABAN
            //  que utiliza a data base 22-Fev2025, esta data sera utilizada em boletos

            valorRetorno = (int)(dataVencto.Date - new DateTime(2025, 02, 22)).TotalDays;
            // Example: 2025-02-22 gives 1000 and 2025-02-23 gives 1001, restarting the count where
            // the first range ended at 9999.
            return valorRetorno + 1000;
        }

        /// <summary>
        /// Weights grow 2, 3, 4, ... without wrapping; remainders 0 and 1 give 0, and any other
        /// remainder r gives 11 - r. Example "123": 6+6+4=16, 16 mod 11 = 5, digit 6.
        /// </summary>
        public int CalculaDigitoLinha1DoChequeModulo11(string numero)
        {
            // Usado pelo Santander para cheques
            var soma = 0;
            var fatorAlgarismo = 2;
            for (var i = numero.Length - 1; i >= 0; i += -1)
            {
                var m = Convert.ToInt32(numero.Substring(i, 1)) * fatorAlgarismo++;
                soma += m;
            }

            var resto = soma % 11;
            if (resto <= 1)
            {
                return 0;
            }

            var digito = 11 - resto;

            return digito;
        }
    }
}
