/*
 * Maps one semicolon-separated data line of the loose boleto file, and FileHelpers reads the
 * columns in field order, so moving a field shifts its column.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletoAvulsos
{
    [DelimitedRecord(";")]
    public class BoletoAvulsoImportacaoLayout
    {
        [FieldConverter(typeof(InteiroConverter))]
        public int ContratoId;
        [FieldConverter(typeof(DataConverter))]
        public DateTime? Data;
        [FieldConverter(typeof(DataConverter))]
        public DateTime DataVencimento;
        [FieldConverter(typeof(InteiroConverter))]
        public int EmpresaId;
        /// <summary>
        /// Kept as raw text because the reader strips "NULL", "R$" and commas itself before
        /// scaling.
        /// </summary>
        public string ValorDaParcela;
        public string CodigoParceiro;
        [FieldConverter(typeof(InteiroConverter))]
        public int ParcelaId;
        public string Observacoes;
    }
}
