/*
 * Converts between TipoDeEnderecoEnum and its one-letter string codes. "B" stands for Pagamento
 * and "S" for Entrega. The two directions are not symmetric, because the string-to-enum conversion
 * has no empty case.
 */
using System;

namespace MeldeVel.Dominio.TiposDeEndereco
{
    public static class TipoEnderecoExtension
    {
        public const string Pagamento = "B";
        public const string Entrega = "S";
        public const string NaoInformado = "";

        /// <summary>
        /// Any value other than Pagamento or Entrega, including an undefined cast int, maps to the
        /// empty NaoInformado string instead of throwing.
        /// </summary>
        public static string ParaTipoEnderecoString(this TipoDeEnderecoEnum tipoEndereco)
        {
            string retorno;

            switch (tipoEndereco)
            {
                case TipoDeEnderecoEnum.Pagamento:
                    retorno = Pagamento;
                    break;

                case TipoDeEnderecoEnum.Entrega:
                    retorno = Entrega;
                    break;

                default:
                    retorno = NaoInformado;
                    break;
            }

            return retorno;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Only "B" and "S" convert, so "s", null or the
        /// empty NaoInformado value throws NotSupportedException, and a non-informed type cannot
        /// round-trip.
        /// </summary>
        public static TipoDeEnderecoEnum ParaTipoEnderecoEnum(this string categoria)
        {
            switch (categoria)
            {
                case "B":
                    return TipoDeEnderecoEnum.Pagamento;

                case "S":
                    return TipoDeEnderecoEnum.Entrega;

                default:
                    throw new NotSupportedException();
            }
        }
    }
}
