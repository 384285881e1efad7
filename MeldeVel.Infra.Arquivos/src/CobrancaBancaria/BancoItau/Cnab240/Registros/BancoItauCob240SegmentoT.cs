/*
 * Maps one segment T line of a CNAB 240 file to a 240-character FileHelpers fixed-length record.
 * After the 14 leading columns shared with the other segments come Ocorrencia, the account and
 * carteira fields and NossoNumero. Then come the amounts, which go through TwoDecimalsConverter,
 * and the payer's inscription and name. The record has no DateTime field, so reading a line never
 * depends on date parsing.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros
{
    /// <summary>
    /// Segmento T
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob240SegmentoT
    {
        #region atributos
        
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// "T" in column 14 identifies this layout among the return records.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "T";

        /// <summary>
        /// Column 15 holds BoletoDda, where the P, Q and R records hold a blank.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string BoletoDda;

        /// <summary>
        /// Ocorrencia, at columns 16 to 17, sits where P, Q and R place AcaoRemessa.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Segment P has blanks at columns 23 and 36, where this record has zeros. Zeros2 therefore
        /// spans columns 23 to 30, and Conta, ContaDigito, NumeroCarteira and NossoNumero land on
        /// the same columns 31 to 49 as in P.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros4;

        /// <summary>
        /// NumeroDocumento sits at columns 59 to 68, not 63 to 72 as in segment P, because the
        /// filler before it is four columns shorter. A field name shared with P does not mean a
        /// shared position.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// DataVencimento, at columns 74 to 81, is 8-character text rather than a DateTime, so
        /// eight zeros are read without error.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// ValorDoTitulo fills columns 82 to 96, and ValorTarifas later fills 199 to 213. Both go
        /// through TwoDecimalsConverter and are zero-padded on the left.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Zeros5;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Zeros6;

        /// <summary>
        /// TipoDeInscricaoPagador (column 133), NumeroInscricaoPagador (columns 134 to 148) and
        /// NomeDoPagador (columns 149 to 178) use the same widths as the Sacado block in segment Q.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoPagador;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoPagador;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string Zeros7;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTarifas;

        /// <summary>
        /// MotivosOcorrencia (columns 214 to 221) and CodigoLiquidacao (columns 222 to 223) stay as
        /// digit text. The 17 trailing blanks then complete the 240 columns.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string MotivosOcorrencia;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoLiquidacao;

        [FieldFixedLength(17), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;
        #endregion

        #region construtores
        public BancoItauCob240SegmentoT() { }
        #endregion
    }
}
