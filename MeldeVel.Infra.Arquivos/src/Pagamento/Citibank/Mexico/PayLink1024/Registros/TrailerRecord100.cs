/*
 * Maps the 100-character TRL trailer line of the same PayLink format: its widths sum to 100, and
 * the counts are strings zero-padded to 15 digits, so the caller formats them.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Mexico.PayLink1024.Registros
{
    [FixedLengthRecord]
    public class TrailerRecord100
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Left)]
        public string TipoRegistro = "TRL";

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeTransacoes;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalTransacoes;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroRegistrosDeTerceiros;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroTotalDeRegistros;

        /// <summary>
        /// Space filler taking the line from 63 to 100 characters.
        /// </summary>
        [FieldFixedLength(37), FieldAlign(AlignMode.Left)]
        public string Brancos;
    }
}
