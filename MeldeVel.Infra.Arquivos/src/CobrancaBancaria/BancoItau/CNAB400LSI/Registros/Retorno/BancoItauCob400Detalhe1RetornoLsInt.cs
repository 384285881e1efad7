/*
 * Maps one 400-column type-1 line of a return file to fields that FileHelpers fills in declaration
 * order, with ExactLength rejecting lines of other lengths. Most values stay strings, dates
 * included, so callers receive the raw six digits and must parse them. Only ValorTitulo,
 * ValorPrincipal and ValorMoraMulta are turned into decimals, by TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI.Registros.Retorno
{


    /// <summary>
    /// Registro Tipo 1
    /// Detalhe transação
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob400Detalhe1RetornoLsInt
    {

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "1";

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa;

        /// <summary>
        /// Right-aligned on spaces, so a shorter value written here gets leading spaces rather than
        /// zeros.
        /// </summary>
        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ControleEmpresa;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoTitulo;

        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoOcorrencia;

        /// <summary>
        /// DataOcorrencia (columns 111–116) is kept as text, unlike the header's generation date,
        /// so no date format is checked when reading.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// ValorTitulo sits in columns 126 to 138.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTitulo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Branco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissaoTitulo;

        [FieldFixedLength(71)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        /// <summary>
        /// ValorAbatimento and Descontos are strings, so unlike ValorPrincipal below, their 13
        /// digits reach the caller unconverted.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Descontos;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPrincipal;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string DataPagamento;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>
        /// Four columns, 302–305, kept as one string; splitting them into separate codes is left to
        /// the caller.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoRejeicoes;

        [FieldFixedLength(89)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// Takes columns 395–400, the same sequence field that closes every record type of this
        /// layout.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;



    }
}
