using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab400.Registros.Retorno
{
    /// <summary>
    /// The header widths also total exactly 400. The record-type digit "0" is at column 1, and the
    /// sequence number takes the last six columns.
    /// </summary>
    [FixedLengthRecord]
    public class BancoUniprimeCob400HeaderRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRetorno;

        [FieldFixedLength(7)] [FieldAlign(AlignMode.Left)] public string LiteralRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoServico;

        [FieldFixedLength(15)] [FieldAlign(AlignMode.Left)] public string LiteralServico;

        /// <summary>
        /// The company code is 20 zero-padded digits at columns 27-46.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa;

        [FieldFixedLength(30)] [FieldAlign(AlignMode.Left)] public string NomeEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(15)] [FieldAlign(AlignMode.Left)] public string NomeDoBanco;

        /// <summary>
        /// The recording and credit dates stay as raw 6-digit text with no date conversion.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataGravacao;

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Left)] public string Brancos;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisos;

        /// <summary>
        /// This 266-column filler separates the advice number from the credit date. Its width keeps
        /// DataCredito at columns 380-385.
        /// </summary>
        [FieldFixedLength(266)] [FieldAlign(AlignMode.Left)] public string Brancos2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(9)] [FieldAlign(AlignMode.Left)] public string Brancos3;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
    }
}
