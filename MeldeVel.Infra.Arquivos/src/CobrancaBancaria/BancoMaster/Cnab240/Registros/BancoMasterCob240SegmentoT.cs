/*
 * Maps one 240-character segment T detail line for FileHelpers, laid out field by field in
 * declaration order. The line holds bank, lot, sequence, movement, agency and account with their
 * check digits, the bank's number, the document number, due date, amount, the receiving bank and
 * agency, the payer's identity and name, a contract number, fees and reason codes. Amount fields
 * are decimals converted through TwoDecimalsConverter. Every other field stays raw text with zero
 * or space padding.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoMasterCob240SegmentoT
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
        public string Segmento = "T";

        /// <summary>
        /// BoletoDda is one character, left-aligned and padded with a space, so an empty value is
        /// written as a blank.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BoletoDda;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Agencia is right-aligned with zero fill, so "123" is written as "000123". Conta does the
        /// same over 11 characters.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDigito;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoDaAgenciaEConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zero;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ModalidadeCobranca;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoAutbank;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ModalidadeBancoCedente;

        /// <summary>
        /// NossoNumero is left-aligned with spaces even though it sits among numeric fields. An
        /// 8-character value gets 3 trailing spaces.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// The due date stays an 8-character string. This class does no date parsing or formatting.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// TwoDecimalsConverter turns the decimal amount to and from this 15-character field. The
        /// alignment attribute pads the field with zeros on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoRecebimento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaRecebimento;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContrato;

        /// <summary>
        /// ValorTarifas uses the same converter and zero padding as ValorDoTitulo.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTarifas;

        /// <summary>
        /// MotivosOcorrencia holds the reason codes as a single 10-character zero-padded string.
        /// This class does not split it.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivosOcorrencia;

        /// <summary>
        /// Fields up to MotivosOcorrencia add up to 223 characters, and these 17 blanks bring the
        /// line to 240.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;
    }
}
