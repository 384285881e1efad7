using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros
{
    /// <summary>
    /// Banco Bradesco Cnab 240 - Segmento U Universal
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob240SegmentoUUni
    {

        /// <summary>
        /// 3 - Código do Banco na Compensação
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// 4 - Número do Lote
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// 3-Identificação do Registro Detalhe“3”
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// 5 - Número Sequencial do Registro no Lote
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// 3 - Código do Segmento
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "U";

        /// <summary>
        /// 1 - Brancos
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// 2 - Ocorrências para Retorno
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// 15 - Valor do juros e/ou multa
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorJurosMulta;

        /// <summary>
        /// 15 - Valor do desconto concedido
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDescontos;

        /// <summary>
        ///15 - Valor do abatimento concedido ou cancelado
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimentos;

        /// <summary>
        /// 15 - Valor do iof
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        /// <summary>
        /// 15 - Valor pago pelo sacado
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        /// <summary>
        /// 15 - Valor líquido a ser creditado
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquidoCredito;

        /// <summary>
        /// 15 - Valor de outras despesas
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutroasDespesas;

        /// <summary>
        /// 15 - Valor de outros créditos
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrosCreditos;

        /// <summary>
        /// 8 - Data da ocorrência
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        /// <summary>
        /// 8 - Data do crédito
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /// <summary>
        /// 4 - Código da ocorrência do Pagador
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OcorrenciPagador;

        /// <summary>
        /// 8 - Data da Ocorrência no Pagador
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrenciaPagador;

        /// <summary>
        /// 15 - Valor da Ocorrência do Pagador
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOcorrenciaPagador;

        /// <summary>
        /// 30 - Complemento da Ocorrência do Pagador
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoOcorrenciaPagador;

        /// <summary>
        /// 3 - Código do banco correspondente na Compensação
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;

        /// <summary>
        /// 20 - Nosso Número no banco correspondente
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBancoCorrespondente;

        /// <summary>
        /// 7 - BRANCOS - Uso Livre da Empresa
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;


    }
}
