/*
 * Defines the comma-delimited detail line of the payment CSV, written by the remittance generator
 * and read back by the return reader. FileHelpers maps fields in declaration order, so their order
 * is the column order.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.Pag_Csv.Registros
{
    [DelimitedRecord(",")]
    public class BancoJPMorganPagCsvDetalhe
    {
        /// <summary>
        /// Defaults to "D", the first-column marker the return reader uses to recognise detail
        /// lines.
        /// </summary>
        public string Detalhe = "D";
        public string ReferenciaCliente;
        public string NomeDeCliente;
        public string ReferenciaFornecedor;
        public string NomeDeFornecedor;
        public string ReferenciaFatura;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataFatura;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDeVencimento;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDeVencimento2;

        public string Moeda;
        public string ValorDaFatura;
        public string Descricao;
        public string Ref1;
        public string Ref2;
        public string Ref3;
        public string Ref4;
    }
}
