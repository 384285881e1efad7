/*
 * Lays out the segment "R" detail line. After the shared 17-column prefix come a second discount
 * (code, date, amount) and a fine (code, date, amount). Two 40-column message fields and space
 * fillers follow, adding up to 240 columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSantanderCob240SegmentoR
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "R";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        /// <summary>
        /// This decimal amount passes through TwoDecimalsConverter, like the decimal amounts in
        /// segment P.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        [FieldFixedLength(24)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        /// <summary>
        /// A date held as text rather than a DateTime, so the caller supplies the digits in order.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        /// <summary>
        /// Unlike ValorDesconto2 this amount is a string, so no converter runs and an empty value
        /// writes fifteen zeros.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// 61 spaces in columns 180–240, ending the line.
        /// </summary>
        [FieldFixedLength(61)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
    }
}
