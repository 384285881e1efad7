using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote2
{
    /// <summary>
    /// Segment J detail for paying a bank slip, 240 columns. Offsets: bank 1-3, batch 4-7, sequence
    /// 8-12, record type 13, segment 14, movement 15, instruction 16-17, barcode 18-61 (zero-padded
    /// on the left), payee 62-91, due date 92-99, face value 100-114, discount 115-129, surcharge
    /// 130-144, payment date 145-152, payment amount 153-167, currency quantity 168-182, currency
    /// code 183-184 (default "09"), our reference 185-204, bank reference 205-224, blanks 225-230,
    /// return codes 231-240. The five 15-column amounts all go through TwoDecimalsConverter.
    /// Brancos6 has no alignment attribute, so it relies on the FileHelpers default padding.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSergipe240SegmentoJ
    {
        /// <summary>
        /// Código do banco, na compensação.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Código do lote.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Tipo de registro = 3.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";
        
        /// <summary>
        /// Número sequencial do registro.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Segmento = J.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "J";



        /// <summary>
        /// Tipo de movimento.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento; 

        /// <summary>
        /// Instrucão para movimento.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        /// <summary>
        /// Código de barras.
        /// </summary>
        [FieldFixedLength(44), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        /// <summary>
        /// Nome do favorecido.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        /// <summary>
        /// Data de vencimento.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        /// <summary>
        /// Valor do título.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// Valor do desconto mais abatimento.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoDescontoMaisAbatimento;

        /// <summary>
        /// Valor do acréscimo.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoAcrescimo; 

        /// <summary>
        /// Data do pagamento.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Valor do pagamento.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;
        
        /// <summary>
        /// Quantidade de moeda
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDeMoeda;

        /// <summary>
        /// Código da moeda.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaMoeda = "09";

        /// <summary>
        /// Seu número.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Nosso número.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Brancos.
        /// </summary>
        [FieldFixedLength(6)]
        public string Brancos6;

        /// <summary>
        /// Ocorrencias de erro.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
