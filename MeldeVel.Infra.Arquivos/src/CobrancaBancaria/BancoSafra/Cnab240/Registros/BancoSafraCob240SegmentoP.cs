/*
 * Maps segment P, the detail record that carries a title's billing terms, for FileHelpers. Its
 * fields are laid out in declaration order as fixed-width slots totalling 240 characters. The
 * record type defaults to 3 and the segment letter to P, which together identify the record. Dates
 * are either DateTime fields converted to ddMMyyyy or zero-padded strings. The monetary fields
 * pass through TwoDecimalsConverter inside 15-character slots.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class BancoSafraCob240SegmentoP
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
        /// <summary>
        /// Sequence of the record within its lot, zero-padded to five digits, so it runs up to
        /// 99999.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;
        /// <summary>
        /// This field has no FieldAlign, so the library's default alignment applies. The
        /// one-character default fills the slot exactly.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "P";
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// The same two-digit movement code appears in segment Q.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;
        /// <summary>
        /// Left-aligned and space-padded, unlike the numeric columns. A short value keeps its
        /// leading characters and gets trailing blanks.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaDeCadastramento;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDocumento;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBoleto;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DistribuicaoBoleto;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
        /// <summary>
        /// The due date must be a real DateTime and is written as day, month and four-digit year in
        /// eight characters.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;
        /// <summary>
        /// The amount's text form comes from TwoDecimalsConverter, placed in a 15-character slot.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaCobrancaDac;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;
        /// <summary>
        /// The issue date is converted the same way as the due date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoJuros;
        /// <summary>
        /// A string rather than a DateTime, padded with zeros, so an empty interest date is written
        /// as eight zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;
        /// <summary>
        /// Daily interest uses the same converter and 15-character width as the title amount.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosDia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto1;
        /// <summary>
        /// As with DataJuros, an empty discount date becomes eight zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto1;
        /// <summary>
        /// The IOF and rebate amounts sit in consecutive 15-character slots that use the same
        /// converter.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;
        /// <summary>
        /// 25 characters, left-aligned with space padding.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;
        /// <summary>
        /// Two zero-padded digits, so protest days range from 0 to 99. The write-off days below
        /// allow three digits, up to 999.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaBaixaDevolucao;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;
        /// <summary>
        /// The final single character completes the 240-character record.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AutorizaPagtoParceial;
    }
}
