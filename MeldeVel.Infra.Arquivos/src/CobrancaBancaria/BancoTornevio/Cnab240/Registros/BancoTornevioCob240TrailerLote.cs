/*
 * Maps the line that closes one lot: its record count and, for four kinds of title, a count and a
 * total value. Each count is 6 columns and each total 17, converted by TwoDecimalsConverter, so
 * the four pairs fill columns 24 to 115. Two blank fields then finish the line at column 240.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoTornevioCob240TrailerLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// The default 5 is one character long, so the 9 pad never shows unless the value is
        /// cleared, in which case a single 9 is written.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistroLote;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaSimples;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTituloCobrancaSimples;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaVinculada;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTituloCobrancaVinculada;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaCaucionada;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTituloCobrancaCaucionada;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaDescontada;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTituloCobrancaDescontada;

        /// <summary>
        /// Brancos3 and Brancos4 are adjacent blank fields that together cover the 125 columns from
        /// 116 to 240.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(117)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
    }
}
