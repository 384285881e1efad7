using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240.Registro
{
    //----------------------------------------------------//
    // Código de Registro do Arquivo                : 3   //
    // Código de Segmento do registro detalhe       : B   //
    //----------------------------------------------------//
    // Total Campos.Registro - 26
    /// <summary>
    /// Objeto Banco Votorantim Cnab 240 Segmento B
    /// </summary>
    [FixedLengthRecord()]
    public class Votorantim240SegmentoB
    {

        /// <summary>
        /// Grupo <c>001</c>: Código do banco de Compensação
        /// Campo:<c>1</c>. Tamanho:<c>3</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;


        /// <summary>
        /// Grupo <c>002</c>: Lote de Serviço
        /// Campo:<c>8</c>. Tamanho:<c>4</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;


        /// <summary> Grupo B0040: Número de Identificação do registro no lote	</summary>
        /// <remarks>
        /// <para>Valor fixo 3.</para>
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoRegistro = "3";

        /// <summary> Grupo A0059: Nº Sequencial do Lote	</summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialLote;

        /// <summary> Grupo B0041: Código do segmento do registro (B)</summary>
        /// <remarks>
        /// <para>Valor fixo B.</para>
        /// </remarks>
        [FieldFixedLength(1)]
        public string Seguimento = "B";

        /// <summary> Grupo B0003:Brancos</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;


        /// <summary> Grupo B0005: :Tipo de inscrição do Favorecido</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoFavorecido;


        /// <summary>Grupo B0005: :Número de inscrição do Favorecido</summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoFavorecido;

        /// <summary>Grupo B0006: Endereço do Favorecido</summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoFavorecido;


        /// <summary>Grupo B0007: Número do logradouro</summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoFavorecido;


        /// <summary>Grupo B0008: Complemento</summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoFavorecido;


        /// <summary>Grupo B0009: Bairro</summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;


        /// <summary>Grupo B0016: Cidade</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;

        /// <summary>Grupo B0018: Cep/Complemento</summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepDoFavorecido;


        /// <summary>Grupo B0018: Cep/Complemento</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoCepDoFavorecido;

        /// <summary>Grupo B0019: Estado</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;


        /// <summary>Grupo B0030: Data do Vencimento</summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;


        /// <summary>Grupo B0031: Valor Nominal do Documento no Moeda Corrente</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDocumento;


        /// <summary>Grupo B0032: (-) Desconto + Abatimento</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;


        /// <summary>Grupo B0033: Valor do Desconto</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;


        /// <summary>Grupo B0034: Valor da Mora</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMora;


        /// <summary>Grupo B0035: Valor do Multa</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;


        /// <summary>Grupo B0036: Código/Documento do Favorecido</summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDocumentoFavorecido;


        /// <summary>Grupo B0037: Aviso de Favorecido</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoFavorecido;


        /// <summary>Grupo B0038: Código da Unidade da Federação Centralizadora para Fim de Contabilização</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoUgCentralizadora;


        /// <summary>Ocorrências para retorno</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencias;



    };
}
