/*
 * Maps the 200-character trailer line, starting with '9', onto fields for FileHelpers.
 * TotalDeContasDoExtrato and SomatorioRegistroTipo1 fill offsets 1–11 and two 16-column decimal
 * totals fill 12–43. Then 145 blank columns bring CodigoDoServico and CodigoBanco to 189–193,
 * where the reader's trailer check looks. The reader selects this type but does not compare these
 * totals with the entries.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoCCBBrasil.Cnab200.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab200CcbBrasilTrailerArquivo
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorTrailer;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDeContasDoExtrato;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SomatorioRegistroTipo1;

        [FieldFixedLength(16)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValoresDebito;

        [FieldFixedLength(16)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValoresCredito;

        [FieldFixedLength(145)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;
    }
}
