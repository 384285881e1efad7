/*
 * Binds one bill line of a return file to fields by fixed width, in declaration order, so
 * FileHelpers can read a line into this class or write it back. ValorDoTitulo and ValorTarifas are
 * decimals whose text form is handled by TwoDecimalsConverter. Every other column stays a string,
 * so callers must parse dates such as DataVencimento and codes such as Ocorrencia and
 * MotivosOcorrencia themselves. Sequencia is carried outside the 240 columns.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240.Registros
{
    /// <summary>
    /// This return record for a bill carries the account, bill numbers, due date, face value, payer
    /// and fees. The widths add up to 240; the segment letter is column 14.
    /// </summary>
    [FixedLengthRecord]
    public class BancoIndustrialCob240SegmentoT
    {
        //T
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //T
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        //T
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        //T
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// Columns follow from the widths: BoletoDda is 15, Ocorrencia 16-17, Agencia 18-22, Conta
        /// 24-35, Carteira 44-46, NossoNumero 47-57, NumeroDocumento 59-73, DataVencimento 74-81,
        /// ValorDoTitulo 82-96, NomeDoPagador 149-188, ValorTarifas 199-213 and MotivosOcorrencia
        /// 214-223. Changing any width moves every column after it.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "T";

        //T
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BoletoDda;

        //T
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        //T
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //T
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDigito;

        //T
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        //T
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;

        //T
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoDaAgenciaEConta;

        //T
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ClassificacaoServico;

        //T
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ModalidadeCorrepodentes;

        //T
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        //T
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        //T
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        //T
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        //T
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        //T
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        //T
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        //T
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoRecebimento;

        //T
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaRecebimento;

        //T
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        //T
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        //T
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoPagador;

        //T
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoPagador;

        //T
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;

        //T
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContrato;

        //T
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTarifas;

        //T
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivosOcorrencia;

        //T
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        /// <summary>
        /// FieldHidden makes FileHelpers skip this field when reading and writing, so it takes no
        /// column and is never filled from the line. It stays 0 unless code outside this class sets
        /// it, and it is not counted in the 240-column sum.
        /// </summary>
        [FieldHidden]
        public int Sequencia;
    }
}
