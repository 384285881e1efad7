using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Layout utilizado para representar um registro de retorno (Registro "0") do tipo HEADER
    /// do arquivo retorno do Banco Santander Cobrança 400 bytes.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoSantanderCob400HeaderRetorno
    {
        /// <summary>Campo utilizado para identificar o tipo de registro.</summary>
        /// <remarks>Cabeçalho:0; Detalhe:1; Trailler:9;</remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// This is column 1. It is read as an int, so a non-digit here makes the header fail to
        /// parse, where the string fields would not. The widths add up to 400:
        /// 1+7+2+15+4+8+8+30+3+15+6+8+9+268+4+2+3+6+1.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessa;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaMovimento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCobranca;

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
        /// The date takes six zero-padded characters (columns 94-99) and stays a string here.
        /// Turning it into a date is left to the caller.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMovimento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        /// <summary>
        /// Left-aligned with '0' fill, so a short code is padded with zeros on the right, not the
        /// left. This is unlike the right-aligned numeric fields above it.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoBeneficiario;

        /// <summary>
        /// This 268-character filler puts SiglaEmpresa at columns 385-388 and the version at
        /// 391-393. Resizing it shifts every field after it.
        /// </summary>
        [FieldFixedLength(268)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SiglaEmpresa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NuneroVersao;

        /// <summary>
        /// The record counter takes columns 395-400. The record type then takes the first column,
        /// 400, even though the remarks list the type codes first.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
