/*
 * Binds each comma-separated header line to these fields in declaration order via FileHelpers, so
 * reordering the fields shifts every column.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    [DelimitedRecord(",")]
    public class Eevd00HeaderDoArquivo
    {
        public string TipoDeRegistro;
        public string NumeroDaFilial;
        /// <summary>
        /// The text must be eight digits with no separators: day, then month, then a four-digit
        /// year. Text in any other shape fails the FileHelpers date conversion.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataDeEmissao;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataDeMovimento;
        public string MovimentacaoDiaria;
        public string NomeDaOperadora;
        public string NomeDaLoja;
        public string SequenciaDeMovimento;
        public string TipoDeProcessamento;
        public string VersaoDoArquivo;
    }
}
