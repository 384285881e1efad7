/*
 * Declares the 200-character fixed-width FileHelpers record that closes a Deb558/Deb668 statement
 * file, holding counts and debit and credit totals laid out in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Deb558Deb668.Registros
{
    [FixedLengthRecord()]
    public class ExtratoDeb558Deb668TrailerArquivo
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorTrailer;

        /// <summary>
        /// Counts are kept as zero-filled text, so they must be parsed before they can be compared
        /// with the records read.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDeContasDoExtrato;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SomatorioRegistroTipo1;

        /// <summary>
        /// Each total is 16 characters through TwoDecimalsConverter, one less than the 17-character
        /// amounts in the balance records.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal TotalValoresDebito;

        [FieldFixedLength(16)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal TotalValoresCredito;

        /// <summary>
        /// 145 filler characters keep the service, COMPE and sequence blocks at positions 190 to
        /// 200, the same places as in the balance records.
        /// </summary>
        [FieldFixedLength(145)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCompeBb;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;
    }
}
