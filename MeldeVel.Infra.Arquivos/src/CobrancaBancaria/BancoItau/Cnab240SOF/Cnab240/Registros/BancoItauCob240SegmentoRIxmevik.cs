/*
 * Maps one 240-character detail line of segment R to public fields that the FileHelpers engine
 * reads and writes in declaration order. Each field's position is the sum of the widths declared
 * before it, so moving or resizing one field shifts every later column. Right-aligned '0' fields
 * are left-padded with zeros when written, left-aligned fields are right-padded with spaces, and
 * the decimals pass through TwoDecimalsConverter. The first five fields have the same widths in
 * every segment class here, which puts the register type at column 8 and the segment letter at
 * column 14.
 */
using FileHelpers;
 using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob240SegmentoRIxmevik
    {

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "R";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(2),   FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1),  FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto2;

        [FieldFixedLength(8),  FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        [FieldFixedLength(1),  FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto3;

        [FieldFixedLength(8),   FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;

        [FieldFixedLength(1),  FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        /// <summary>
        /// Unlike the other amounts in this record, this is a string with no converter, so the
        /// caller supplies digits already scaled: "1234" is written as 000000000001234 in columns
        /// 75 to 89.
        /// </summary>
        [FieldFixedLength(15),  FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoSacado;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrenciaSacado;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string BancoDebito;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebito;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDac;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDebito;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDebitoDac;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentAvisoDebito;

        /// <summary>
        /// Nine spaces fill columns 232 to 240 and bring the widths to exactly 240.
        /// </summary>
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;



    }


}
