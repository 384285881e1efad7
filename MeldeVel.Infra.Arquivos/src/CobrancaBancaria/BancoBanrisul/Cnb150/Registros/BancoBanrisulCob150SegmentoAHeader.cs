using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150.Registros
{
    /// <summary>
    /// Fixed-width 150-column header record. FileHelpers reads and writes fields in declaration
    /// order, so the widths add up to exactly 150: 1+1+5+15+20+3+20+8+6+2+17+52. Reordering a field
    /// or changing a width shifts every column after it. The record type letter "A" is the first
    /// field, in column 1.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBanrisulCob150SegmentoAHeader
    {
        /// <summary>
        ///     Tipo do Registro Tipo do Registro = “A”
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "A";

        /// <summary>
        ///     Código de Remessa
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessa;

        /// <summary>
        ///     Convenio
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        /// <summary>
        ///     Brancos
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        ///     Nome da Empresa
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        ///     Codigo do Banco “041”
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        ///     Nome do Banco BANRISUL
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        ///     Data de Geração do Arquivo
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataGeracao;

        /// <summary>
        ///     Número de Remessa Seqüencial
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRemessa;

        /// <summary>
        ///     Layout do Arquivo “02”
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo;

        /// <summary>
        /// Takes columns 82 to 98 of the line, left-aligned and padded with spaces.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoServico;

        /// <summary>
        ///     Brancos
        /// </summary>
        [FieldFixedLength(52)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
    }
}
