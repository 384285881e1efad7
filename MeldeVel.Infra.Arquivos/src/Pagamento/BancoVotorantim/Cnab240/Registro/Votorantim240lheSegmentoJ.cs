using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240.Registro
{
    //----------------------------------------------------//
    // Código de Registro do Arquivo                : 3   //
    // Código de Segmento do registro detalhe       : J   //
    //----------------------------------------------------//
    // Total Campos.Registro - 21
    /// <summary>
    /// Objeto Banco Votorantim Dados do Pagamento do Titular Segmento J
    /// </summary>
    [FixedLengthRecord()]
    public class Votorantim240lheSegmentoJ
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
        /// Grupo <c>035</c>: Lote de serviço
        /// Campo:<c>35</c>. Tamanho:<c>4</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Lote</category>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServiço = 0;
        /// <summary> Grupo B0040: Número de Identificação do registro no lote	</summary>
        /// <remarks>
        /// <para>Valor fixo 3.</para>
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoRegistro = "3";


        /// <summary>
        /// Número sequencial do registro no lote
        /// Tamanho:<c>5</c>. Tipo:<c>Num</c>
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialLote = 0;
        /// <summary> Grupo J0003: Código do Segmento do Registro-Detalhe</summary>
        /// <remarks>
        /// <para>Valor fixo J.</para>
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string Segmento = "J";


        /// <summary>
        /// Grupo <c>060</c> Tipo de Movimento
        /// Campo:<c>23</c>. Tamanho:<c>1</c>. Tipo:<c>Num</c>
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoMovimento = 0;


        /// <summary>
        /// Grupo <c>060</c> Código da instrução para movimento
        /// Campo:<c>24</c>.Tamanho:<c>2</c>. Tipo:<c>Num</c>
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInstrucaoMovimento;


        /// <summary>
        /// Grupo H0007: Código de Barras 
        /// Campo:<c>36</c>. Tamanho:<c>44</c>. Tipo:<c>Alfan</c>
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;


        /// <summary> Grupo H0008 : Nome do Cedente	</summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeCedente;


        /// <summary>
        /// Grupo H0030: Data de Vencimento
        /// Grupo <c>068</c>: Data de vencimento
        /// Campo:<c>32</c>. Tamanho:<c>8</c>. Tipo:<c>N.</c>
        /// </summary>

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;


        /// <summary> Grupo J0004: Valor do Título em moeda do pagamento</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;


        /// <summary> Grupo J0006: (+) Desconto + Abatimento	</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDescontoMaisAbatimento;


        /// <summary> Grupo J0007: (+) Acréscimo	</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAcrescimos;


        /// <summary> Grupo J0008:Data do pagamento	</summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamento;


        /// <summary> Grupo J0011:Valor do Pagamento em moeda Corrente	</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPagamento;


        /// <summary> Grupo J0012: Quantidade de moeda</summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;


        /// <summary> Grupo J0013: Referência do Sacado</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReferenciaSacado;


        /// <summary> Grupo J0014 :Nosso Número</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;
        /// <summary> Grupo J0005 : Código da moeda	</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda = "09";


        /// <summary> Grupo H0034: Brancos</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;


        /// <summary> Grupo H0018:Ocorrências para retorno</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;






    };
}
