/*
 * Maps the 400-position header line, type "0", of the file. It carries fixed literals and codes
 * identifying the operation, service, company and bank, plus the generation date as ddMMyy. The
 * remessa number, filler and the six-position sequence number follow.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI.Registros
{
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderLsInt
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
        /// <summary>
        /// A one-digit int, so only values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralRemessa;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralServico;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDaEmpresa;
        /// <summary>
        /// Three zero-padded digits at positions 77 to 79.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoBanco;
        /// <summary>
        /// Defaults to "MX", so the caller need not set it.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string IdentificacaoDoSistema = "MX";
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataGeracao;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;
        /// <summary>
        /// Filler of 277 positions that brings the line to 400 before the sequence number.
        /// </summary>
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos4;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
