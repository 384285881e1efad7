/*
 * Criteria for matching statement entries during reconciliation, each a combination of date,
 * value, document number, identifier or fiscal data.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Enums
{
    public enum ExtratoCriterioConciliacaoEnum
    {
        /// <summary>
        /// Nenhum is 0, so an unset criterion reads as no criterion.
        /// </summary>
        [Description("Nenhum")]
        Nenhum = 0,

        [Description("Data e Valor")]
        DataEValor = 1,

        [Description("Data e Nº Documento")]
        DataENumeroDocumento = 2,

        [Description("Data, Valor e Identificador")]
        DataValorEIdentificador = 3,

        [Description("Valor e Identificador")]
        ValorEIdentificador = 4,

        [Description("Data, Valor e Dados Fiscais")]
        DataValorEDadosFiscais = 5,

        [Description("Valor e Dados Fiscais")]
        ValorEDadosFiscais = 6,
    }
}
