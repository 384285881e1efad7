/*
 * Maps the batch header line of a Safra CNAB 240 statement onto public fields for FileHelpers,
 * with declaration order fixing each column. ExactLength requires every line to be exactly as long
 * as the widths add up to, 240 characters here. All fields stay text except the balance amount,
 * which goes through TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab240.Registros
{
    /// <summary>
    /// A line of any other length fails to parse rather than being padded or cut.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab240SafraHeaderLote
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, '0')]
        public string TipoServico;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string FormaLancamento;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, '0')]
        public string VersaoLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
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
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        /// <summary>
        /// The balance date stays an 8-character string at columns 143–150. The batch trailer, by
        /// contrast, converts its own DataSaldo to a DateTime with the ddMMyyyy pattern.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataSaldo;
        /// <summary>
        /// The balance sits at columns 151–168, because the earlier fields take 142 characters and
        /// the date takes the next 8.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldo;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaExtrato;
        /// <summary>
        /// This 62-character filler brings the line total to exactly 240.
        /// </summary>
        [FieldFixedLength(62), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
