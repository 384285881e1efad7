/*
 * Maps segment T, a 240-column detail record of type 3 in a return file that identifies a
 * collected title: movement code, agency and account, NossoNumero, due date, face value, payer and
 * fees. It shares its first 17 columns with segment U, so a reader can tell the two apart by the
 * letter at column 14 (3 + 4 + 1 + 5 + 1 = 14). FileHelpers reads the fields in declaration order.
 * The two amounts become decimal through TwoDecimalsConverter, and everything else, dates
 * included, stays text.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderCob240SegmentoT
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

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 16-17, the same position this code takes in segment U.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaDigito;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoConta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 41-53, after eight filler columns at 33-40. NumeroDocumento follows at 55-69 and
        /// is left-aligned, so written values are space-filled on the right rather than zero-filled
        /// on the left.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right , '0')]
        public string DataVencimento;

        /// <summary>
        /// Columns 78-92. The value goes through TwoDecimalsConverter instead of FileHelpers'
        /// default decimal parsing.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right , '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right , '0')]
        public string BancoCobranca;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right , '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left , ' ')]
        public string AgenciaCobrancaDac;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left , ' ')]
        public string UsoEmpresa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right , '0')]
        public string CodigoMoeda;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right , '0')]
        public string TipoDeInscricaoSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left , ' ')]
        public string NomeSacado;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left , ' ')]
        public string ContaCobranca;

        /// <summary>
        /// Columns 194-208, the second converted amount. The 10-column MotivosOcorrencia and 22
        /// filler columns then close the record at 240.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTarifas;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left , ' ')]
        public string MotivosOcorrencia;

        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left , ' ')]
        public string Brancos3;
    }
}
