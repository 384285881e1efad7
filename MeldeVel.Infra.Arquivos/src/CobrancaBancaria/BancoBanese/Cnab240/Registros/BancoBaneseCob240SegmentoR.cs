/*
 * Defines segment R of a CNAB 240 batch as a 240-character FileHelpers fixed-length record whose
 * columns follow field declaration order. It opens with the same 17-column prefix as the other
 * segments, with Segmento "R" at column 14. Next come two more discount blocks and a fine block,
 * two 40-character messages, and debit-account data. The discount amounts go through
 * TwoDecimalsConverter, but ValorMulta and every date here stay strings, so they are written
 * exactly as given apart from padding.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class BancoBaneseCob240SegmentoR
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

       /// <summary>
       /// Columns 18-41 hold the code, date text and amount of the second discount, and columns
       /// 42-65 repeat that layout for the third.
       /// </summary>
       [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
       public string CodigoDesconto2;

       [FieldFixedLength(8)]
       [FieldAlign(AlignMode.Right, '0')]
       public string DataDesconto2;

       [FieldFixedLength(15)]
       [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
       public decimal ValorDesconto2;

       [FieldFixedLength(1)]
       [FieldAlign(AlignMode.Right, '0')]
       public string CodigoDesconto3;

       [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
       public string DataDesconto3;

       [FieldFixedLength(15)]
       [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
       public decimal ValorDesconto3;

       [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
       public string CodigoMulta;

       [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
       public string DataMulta;

       /// <summary>
       /// Columns 75-89; this is a string with no converter, unlike the discount amounts, so the
       /// caller must supply the digits already formatted; "150" is written as "000000000000150".
       /// </summary>
       [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
       public string ValorMulta;

       [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
       public string InformacaoSacado;

       /// <summary>
       /// Columns 100-179 hold Mensagem3 and Mensagem4, each 40 characters and space-padded.
       /// </summary>
       [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
       public string Mensagem3;

       [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
       public string Mensagem4;

       /// <summary>
       /// Columns 180-199.
       /// </summary>
       [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
       public string Brancos2;

       /// <summary>
       /// Columns 200-207, zero-padded.
       /// </summary>
       [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
       public string CodigoOcorrenciaSacado;

       /// <summary>
       /// Columns 208-231 hold the debit bank, agency, account and check digits, all left-aligned
       /// with spaces, so a short bank code such as "1" is written as "1  " rather than "001".
       /// </summary>
       [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
       public string BancoDebito;

       [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
       public string AgenciaDebito;

       [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
       public string AgenciaDebitoDac;

       [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
       public string ContaCorrenteDebito;

       [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
       public string ContaCorrenteDebitoDac;

       [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
       public string DacAgenciaConta;

       [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
       public string IdentAvisoDebito;

       /// <summary>
       /// Columns 232-240.
       /// </summary>
       [FieldFixedLength(9)]
       [FieldAlign(AlignMode.Left, ' ')]
       public string Brancos3;
    }
}
