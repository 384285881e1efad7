/*
 * Describes a 240-character segment T line of a CNAB 240 file holding data for one collection
 * title: account, title identifiers, due date, amount, payer identity, fees and occurrence
 * reasons. FileHelpers fills the fields in declaration order, so each position follows from the
 * widths above, and FixedMode.ExactLength makes a line of any other length fail to parse. The
 * header carries a return movement code where the remittance segments carry a remittance one.
 * Record type "3" and segment "T" are preset.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoVotorantimCob240SegmentoT
    {
        #region Header do Registro

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; //3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico; //4

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = @"3"; //1

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote; //5

        [FieldFixedLength(1)]
        public string Segmento = @"T"; //1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; //1

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno; //2

        #endregion

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia; //5

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDigito; //1

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente; //12

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito; //1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgContaDigito; //1

        /// <summary>
        /// Ten zero-filled characters sit between the account check digits and NossoNumero, which
        /// therefore occupies characters 48–57.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1; //10

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero; //10

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira; //1

        /// <summary>
        /// The document number is 10 characters left-aligned with spaces, and the 5 blanks after it
        /// keep the due date at characters 74–81.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento; //10

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //5

        /// <summary>
        /// The due date stays a string, so no date parsing happens here; the 8 characters are
        /// passed on as they appear in the line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento; //8

        /// <summary>
        /// The title amount is converted by TwoDecimalsConverter rather than by FileHelpers'
        /// default decimal conversion, so that converter decides how the 15 characters become a
        /// decimal. ValorTarifas below uses the same converter.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo; //15

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobradoraRecebedora; //3

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradoraRecebedora; //5

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobrancaDigito; //1

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoEmpresa; //25

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda; //2

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoSacado; //1

        /// <summary>
        /// The payer's registration number is kept as text rather than as a number. The inscription
        /// type just before it is a separate 1-character field.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado; //15

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacado; //40

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContrato; //10

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTarifas; //15

        /// <summary>
        /// All ten occurrence-reason characters are kept in one string; no splitting into
        /// individual codes happens in this class.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivosOcorrencia; //10

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PagadorDDA; //1

        /// <summary>
        /// These 16 closing blanks bring the total to exactly 240 characters.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; //16
    }
}
