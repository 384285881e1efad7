/*
 * Fixed-length layout of a segment E line, 240 characters in all, and the record the reader turns
 * into statement transactions. The reader selects it for lines that start with 604 and have
 * TipoRegistro '3' at offset 7 and Segmento 'E' at offset 13. Dates stay as raw strings here and
 * are converted by the reader. TipoComplemento, Complemento, TipoLancamento and NumeroDocumento
 * are split or mapped there.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Industrial.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class ExtratoCnab240IndustrialSegmentoE
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NaturezaLancamento;

        /// <summary>
        /// "01" is the only value for which the reader takes the origin bank, branch and account
        /// from Complemento.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoComplemento;

        /// <summary>
        /// With type "01" these 20 characters are read as 3 for bank, 5 for branch and 12 for
        /// account.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CpmfIsento;

        /// <summary>
        /// Kept as a string; the reader converts it and uses DataLancamento in its place whenever
        /// the conversion gives DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataContabil;

        /// <summary>
        /// If this converts to DateTime.MinValue and ValorLancamento is zero or less, the reader
        /// drops the record.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;

        /// <summary>
        /// The reader maps blank to NaoInformado, "D" to Debito and anything else to Credito.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento;

        /// <summary>
        /// Becomes the transaction's TipoOcorrencia; CodigoHistorico below becomes
        /// NumeroLancamento.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoHistorico;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoHistorico;

        /// <summary>
        /// Exactly 39 characters, the length the reader's ObterComplemento needs when it splits the
        /// leading digits from the rest.
        /// </summary>
        [FieldFixedLength(39)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
    }
}
