/*
 * Models segment P, a detail line with record type "3" that carries one bill's charging data:
 * agency and account, identification numbers, due and issue dates, amounts, and interest,
 * discount, protest and write-off instructions. FileHelpers reads and writes it in declaration
 * order across exactly 240 columns. Dates that must always hold a value are DateTime fields with
 * the ddMMyyyy converter, while the optional DataJuros and DataDesconto1 are zero-filled strings.
 * Monetary fields pass through TwoDecimalsConverter and are right-aligned in zeros over fifteen
 * positions.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoViacredCob240SegmentoP
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Zero-filled to five digits, so a count above 99999 does not fit the column.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// The one-letter constant at column 14 is what tells this line apart from segment Q. Both
        /// segments share the same thirteen leading columns and record type "3", so a reader must
        /// look here to choose the record class.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "P";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        
        /// <summary>
        /// Two characters zero-filled on the left; the keys returned by ObterAcoesDaRemessa have
        /// this width.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;
        
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;
        
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;
        
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;
        
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroComDigito;
        
        /// <summary>
        /// Right-aligned with a space pad, so an empty value is written as one blank rather than a
        /// zero.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Carteira;
        
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string FormaDeCadastramento;
        
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeDocumento;
        
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBloqueto;
        
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DistribuicaoBloqueto;
        
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
        
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;
        
        /// <summary>
        /// The decimal is turned into text by TwoDecimalsConverter and then zero-filled on the left
        /// to fifteen characters; JurosDia, ValorDesconto1, ValorIof and ValorAbatimento use the
        /// same pattern.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;
        
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;
        
        /// <summary>
        /// Two characters wide, matching the keys of the species tables in
        /// TabelasDoBancoViacredCob240.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;
        
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;
        
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;
        
        /// <summary>
        /// The pad character is '3', so in this one-position field an empty value is written as "3"
        /// rather than a zero.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '3')]
        public string CodigoJuros;
        
        /// <summary>
        /// A string, not a DateTime, so leaving it empty writes eight zeros; DataDesconto1 below
        /// follows the same rule.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;
        
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosDia;
        
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto1;
        
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;
        
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto1;
        
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;
        
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;
        
        /// <summary>
        /// Left-aligned and space-filled to twenty-five characters.
        /// </summary>
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;
        
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string DiasParaBaixaDevolucao;
        
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;
        
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;
        
        /// <summary>
        /// Final single blank that brings the line to column 240.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;
    }
}
