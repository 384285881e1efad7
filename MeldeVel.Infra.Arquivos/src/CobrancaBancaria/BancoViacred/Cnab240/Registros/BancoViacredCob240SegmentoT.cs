/*
 * Maps a 240-character segment T line carrying account data, the title's identifiers, its due date
 * and value, the payer and the fees. FileHelpers fills the public fields in declaration order and
 * gives each one its FieldFixedLength characters. The three monetary fields go through
 * TwoDecimalsConverter, and everything else stays text, so dates and codes reach callers as
 * unparsed strings.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoViacredCob240SegmentoT
    {
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(3)]
        public string Banco;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(4)]
        public string LoteDeServico;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(5)]
        public string SequencialRegistroLote;                   //N°Registro no Lote

        [FieldFixedLength(1)]
        public string Segmento = "T";

        /// <summary>
        /// Sits at character 15 (3+4+1+5+1 = 14 before it), where the other segments in this folder
        /// keep a one-character blank.
        /// </summary>
        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(1)]
        public string BoletoDda;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(2)]
        public string Ocorrencia;                               //Códigos de ocorrência do movimento do arquivo de retorno

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(5)]
        public string Agencia;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string AgenciaDigito;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(12)]
        public string Conta;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string ContaDigito;

        /// <summary>
        /// Holds a single digit after ContaDigito. The account data spans Agencia through this
        /// field: 5+1+12+1+1 = 20 characters, starting at position 18.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string DigitoDaAgenciaEConta;

        /// <summary>
        /// Left-aligned and space-padded to 20, so a shorter identifier is written first and
        /// followed by spaces.
        /// </summary>
        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(20)]
        public string NossoNumero;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string Carteira;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(15)]
        public string NumeroDocumento;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(8)]
        public string DataVencimento;

        /// <summary>
        /// Like ValorTarifas below, this amount goes through TwoDecimalsConverter, which alone
        /// decides how the 15 characters map to a decimal.
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal ValorDoTitulo;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(3)]
        public string BancoRecebimento;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(6)]
        public string AgenciaRecebimento;                   //5 para a agencia e 1 digito

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(25)]
        public string SeuNumero;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(2)]
        public string CodigoMoeda;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string TipoDeInscricaoPagador;               //Tipo de inscrição: 1 = CPF / 2 = CNPJ

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public string NumeroInscricaoPagador;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(40)]
        public string NomeDoPagador;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(10)]
        public string NumeroContrato;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal ValorTarifas;

        /// <summary>
        /// These ten characters are kept as one string, so any split into individual reason codes
        /// is left to the caller.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(10)]
        public string MotivosOcorrencia;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(17)]
        public string Brancos8;
    }
}
