/*
 * Maps a Segment E detail line of a Safra CNAB 240 statement, one account movement, onto
 * FileHelpers fields in column order. The widths add up to 240, and ExactLength rejects lines of
 * any other length. Both dates and the category stay text, and only the amount is converted,
 * through TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab240SafraSegmentoE
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string NumeroRegistro;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Segmento;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string NaturezaLancamento;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoComplemento;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CpmfIsento;
        /// <summary>
        /// The accounting and posting dates sit at columns 135–142 and 143–150 as raw 8-character
        /// strings, so no date conversion happens while the line is parsed.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataContabil;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;
        /// <summary>
        /// The amount occupies columns 151–168, the same span as the balance in the batch header.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;
        /// <summary>
        /// TipoLancamento is the single character at column 169, and the three-digit category
        /// follows at 170–172.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento;
        /// <summary>
        /// The history code, description and document number fill columns 173–176, 177–201 and
        /// 202–240, so the document field takes the last 39 characters.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoHistorico;
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoHistorico;
        [FieldFixedLength(39), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
    }
}
