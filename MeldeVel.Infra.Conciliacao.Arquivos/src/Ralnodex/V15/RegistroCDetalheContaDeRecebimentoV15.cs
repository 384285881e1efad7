/*
 * Maps one receiving-account detail line (record type C) of a Ralnodex V15 file onto fields that
 * FileHelpers reads in declaration order. Bank, branch and account sit as text at positions 2–30,
 * followed by a sign at 31 and a 13-character amount at 32–44 converted by Convert2Decimal. Filler
 * runs up to character 250.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15
{
    [FixedLengthRecord(FileHelpers.FixedMode.AllowMoreChars)]
    public class RegistroCDetalheContaDeRecebimentoV15
    {
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistros;

        [FileHelpers.FieldFixedLength(4)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FileHelpers.FieldFixedLength(20)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string SinalValorDepositado;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDepositado;

        /// <summary>
        /// Filler of 206 characters, since the widths before it sum to 44.
        /// </summary>
        [FileHelpers.FieldFixedLength(206)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string UsoRalnodex;

    }
}
