/*
 * Maps the two kinds of line in a Chase Bank export for FileHelpers, with fields in column order.
 * The header line is split on ',' into seven text fields. Transaction lines are split on ';', read
 * the amount and balance through TwoDecimalsConverter, and take an eighth field, Brancos.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Chase.Registros
{
    /// <summary>
    ///     Cabeçalho do Arquivo de Extrato do Chase Bank
    /// </summary>
    [DelimitedRecordAttribute(",")]
    public class HeaderChaseBank
    {
        public string Detales;
        public string DataPostagem;
        public string Descricao;
        public string Motante;
        public string TipoTransacao;
        public string Saldo;
        public string Check;
    }

    /// <summary>
    ///     Transações.
    /// </summary>
    [DelimitedRecordAttribute(";")]
    public class TransacaoChaseBank
    {
        public string TipoDeLancamento;
        public string DataPostagem;
        public string Descricao;
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Motante;
        public string TipoTransacao;
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Saldo;
        public string Check;
        public string Brancos;
    }
}
