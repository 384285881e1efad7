/*
 * Maps the header line of a Bradesco CNAB400 remittance file onto fields that FileHelpers writes
 * left to right, padding each value to its width with the fill character and side set by
 * FieldAlign.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400TELVELOR.Registros
{
    /// <summary>
    /// Fixed 400-column remittance header. FileHelpers maps fields by declaration order, so
    /// reordering or resizing any field shifts every later column. The widths add up to
    /// 1+1+7+2+15+20+30+3+15+6+8+2+7+277+6 = 400.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderTelvelorAsset
    {
        /// <summary>
        /// Preset to "0", which marks this line as the header; the trailer record uses "9".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Only one column wide, so Operacao has to stay a single digit from 0 to 9.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Written as day, month and two-digit year, which fills the six columns exactly.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date,"ddMMyy")]
        public System.DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoSistema = "MX";

        /// <summary>
        /// Right-aligned with zeros, so a remittance number of 42 is written as 0000042.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Six zero-padded digits close the line; for example, 1 is written as 000001.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
