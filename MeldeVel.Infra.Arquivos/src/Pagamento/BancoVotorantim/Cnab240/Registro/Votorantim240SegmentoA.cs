using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240.Registro
{
    //----------------------------------------------------//
    // Código de Registro do Arquivo                : 3   //
    // Código de Segmento do registro detalhe       : A   //
    //----------------------------------------------------//
    // Total Campos.Registro - 30
    /// <summary>
    /// Objeto Banco Votorantim Cnab 240 Segmento A
    /// </summary>
    [FixedLengthRecord()]
    public class Votorantim240SegmentoA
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


        /// <summary> Grupo A0057: Código do Segmento do Registro-Detalhe	</summary>
        /// <remarks>
        /// <para>Valor fixo A.</para>
        /// </remarks>
        [FieldFixedLength(1)]
        public string Seguimento = "A";

        /// <summary> Grupo 061: Tipo de Movimento	</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoMovimento;


        /// <summary> Grupo A0060: Código da Instrução para Movimento	</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;


        /// <summary> Grupo A0061: Código da Câmara Centralizadora	</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCamaraCentralizadora;


        /// <summary> Grupo A0062: Banco do Favorecido	</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;


        /// <summary> Grupo A0063: Código da Agência do Favorecido	</summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgencia;


        /// <summary> Grupo A0071: Brancos	</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;


        /// <summary> Grupo A0064: Número da conta Corrente	</summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;


        /// <summary> Grupo A0065: DAC da Agência/Código do Favorecido	</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorConta;


        /// <summary> Grupo A0072: Brancos	</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;


        /// <summary> Grupo A0066: Nome do Favorecido	</summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;


        /// <summary> Grupo A0067: Nº do documento atribuído pela empresa	</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;


        /// <summary> Grupo A0070: Data de Pagamento do Título	</summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamento;


        /// <summary> Grupo A0068: Tipo da moeda do pagamento	</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;


        /// <summary> Grupo A0069: Quantidade de moeda.	</summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;


        /// <summary> Grupo A0074: Valor da Pagamento em moeda Corrente	</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPagamento;


        /// <summary> Grupo A0079: Nosso Número	</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;


        /// <summary> Grupo A0080: Data Real Efetivação Pagamento	</summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataRealPagamento;


        /// <summary> Grupo A0075: Valor Real do Efetivado em Moeda Corrente	</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealPagamento;


        /// <summary> Grupo A0073: Brancos	</summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;


        /// <summary> Tipo de serviço	</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;


        /// <summary> Código da finalidade da TED	</summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoFinalidadeTed;


        /// <summary> Finalidade do pagamento	</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadePagto;


        /// <summary> Grupo A0118: Brancos	</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos4;


        /// <summary> Grupo A0090: Aviso ao Favorecido	</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoFavorecido;

        /// <summary> Grupo H0018:Ocorrências para retorno	</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;


    };
}
