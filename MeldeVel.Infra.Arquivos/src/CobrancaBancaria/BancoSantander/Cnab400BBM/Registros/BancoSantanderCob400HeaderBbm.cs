using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM.Registros
{
    /// <summary>
    /// File header record. Fields are written in declaration order, so the initialized constants at
    /// the bottom land in the last 27 columns, 374-400.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSantanderCob400HeaderBbm
    {
        /// <summary>
        /// Written as a single digit; a value of 10 or more does not fit the width.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessa;

        /// <summary>
        /// Right-aligned with zeros to 20 columns.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaEmpresa;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Six characters in ddMMyy form, so only a two-digit year is stored.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Zero-padded; for example, remittance 42 is written as 0000042.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRemessa;

        /// <summary>
        /// Blank filler of 277 columns. The total is 373 before the trailing constants.
        /// </summary>
        [FieldFixedLength(277), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// The field initializers supply the constant text, so callers do not need to set these
        /// fields for output.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa = "REMESSA";

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico = "01";

        /// <summary>
        /// "COBRANCA" is space-padded to 15 columns.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico = "COBRANCA";

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoSistema = "MX";
    }
}
