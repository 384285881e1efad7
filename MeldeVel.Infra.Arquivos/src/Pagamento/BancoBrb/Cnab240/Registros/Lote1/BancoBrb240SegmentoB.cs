using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240.Registros.Lote1
{
    /// <summary>
    /// Arquivo do Banco Regional de Brasília - CNAB 240.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBrb240SegmentoB
    {
        /// <summary>
        /// Código do Banco: "070".
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "070";

        /// <summary>
        /// Código do lote.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Tipo de registro: "3".
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";



        /// <summary>
        /// Número sequencial do registro no lote.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Código do segmento: "B".
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "B";

        /// <summary>
        /// Brancos.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Tipo de inscrição do favorecido.
        /// 1 – cadastro pessoa física (CPF)
        /// 2 – cadastro nacional pessoa jurídica (CNPJ)
        /// 3 – cadastro nacional de Obra (CEI)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Número da inscrição do favorecido.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        /// <summary>
        /// Endereço do favorecido/empresa
        /// </summary>
        [FieldFixedLength(30)]
        public string EnderecoDoFavorecido;

        /// <summary>
        /// Número do endereço
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoFavorecido;

        /// <summary>
        /// Complemento do endereço.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoFavorecido;

        /// <summary>
        /// Bairro do endereço.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;

        /// <summary>
        /// Cidade do endereço.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;

        /// <summary>
        /// CEP do endereço.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepDoFavorecido;

        /// <summary>
        /// Estado da cidade do endereço.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;

        /// <summary>
        /// Data do vencimento
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Valor nominal do documento
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDocumento;

        /// <summary>
        /// Valor do abatimento.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        /// <summary>
        /// Valor do desconto.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        /// <summary>
        /// Valor da mora.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMora;

        /// <summary>
        /// Valor da multa.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;

        /// <summary>
        /// Documento do favorecido.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DocumentoFavorecido;

        /// <summary>
        /// Se indica o pagamento por 0 (zero), não emita aviso de crédito ao favorecido.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string AvisoFavorecido;

        /// <summary>
        /// Preencher com zeros quando pagamento for para o banco BRB.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Centralizadora;

        /// <summary>
        /// Zero ou brancos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoIspb;
    }
}
