/*
 * Maps segment T to fixed-width FileHelpers fields in declaration order. It holds the beneficiary
 * account, the title number and amount, the collecting bank, the payer, a fee and an occurrence
 * text. The widths sum to 240. Several fields that also appear in segment P are laid out
 * differently here, so the two classes cannot share values column for column.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoSicrediCob240SegmentoT
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, 'T')]
        public string Segmento = "T";
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMovimento;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaConta;
        /// <summary>
        /// This field is right-aligned with spaces, the reverse of segment P, so a short number
        /// ends at column 57 with blanks in front.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;
        [FieldFixedLength(1),FieldAlign(AlignMode.Left,' ')]
        public string CodigoCarteira;
        /// <summary>
        /// This segment has no wallet-type fields like segment P's, so the document number starts
        /// at column 59, not 63.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
        /// <summary>
        /// The due date is plain text here, not a DateTime. An all-zero or blank date is therefore
        /// kept as text rather than needing a valid date.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;
        /// <summary>
        /// Columns 82 to 96 hold the converter output, zero-filled to 15 characters.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCobrador;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaCobradora;
        /// <summary>
        /// The control number is zero-filled in columns 106 to 130, whereas segment P pads the same
        /// field with spaces.
        /// </summary>
        [FieldFixedLength(25), FieldAlign(AlignMode.Right, '0')]
        public string NumeroControle;
        /// <summary>
        /// Currency is zero-filled here but space-filled in segment P.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Moeda;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoPagador;
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroContrato;
        /// <summary>
        /// Columns 199 to 213 go through the same converter and zero padding as the title amount.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'),FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTarifa;
        /// <summary>
        /// Ten left-aligned characters in columns 214 to 223 hold the occurrence text as read.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencia;
        /// <summary>
        /// Seventeen blanks in columns 224 to 240 end the record.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
