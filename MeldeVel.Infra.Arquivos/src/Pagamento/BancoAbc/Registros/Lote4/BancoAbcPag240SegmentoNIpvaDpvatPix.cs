using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote4
{
    /// <summary>
    /// Classe que corresponde ao Registro do Pagamento Pix - Segmento N
    /// </summary>
    [FixedLengthRecord()]
    public class BancoAbcPag240SegmentoNIpvaDpvatPix
    {
        #region [ Campos públicos ]

        ///<summary> 3.N - Codigo do banco - [3-246]
        ///</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        ///<summary> 4.N - Tipo do serviço - [1-3] Pagamento de Contas e Tributos.
        ///</summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        ///<summary> 5.N - Tipo de registro - [1-3]
        ///</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        ///<summary> 6.N - Tipo de Segmento - [1-N2] - Tributo com Código de Barras
        ///</summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        ///<summary> 7.N - Segmento - [1-N]
        ///</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "N";

        ///<summary> 8.N - Tipo de Movimento - [3-0] Inclusão 2-5 exceto 4
        ///</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        ///<summary> 9.N - Instrução de movimento - [6-2] – 2= Baixar
        ///</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int InstrucaoDeMovimento;

        ///<summary> 10.N - Seu número - [16-20]
        ///</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        ///<summary> 11.N - Nosso número - [33-20]
        ///</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        ///<summary> 12.N - Nome do Contribuinte - [52-30]
        ///</summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeContribuinte;

        ///<summary> 13.N - Data do Pagamento do Titulo - [82-8] – pessoa que está efetuando o pagamento
        ///</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        ///<summary> 14.N - Valor do Pagamento - [90-15] - Valor Pago pelo cliente no dia
        ///</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        ///<summary> 15.N - Código de Receita do Tributo – [105-6]
        ///</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoReceita;

        ///<summary> 16.N - Tipo de Identificação do Contribuinte [111-2] 1=Cpf 2=Cgc 9=Outros(Usar Segmento “J” E “6” no Reg.”14” do Segmento “N”
        ///</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoIdentificacaoContribuinte;

        ///<summary> 17.N - Identificação do Contribuinte – [113-14]
        ///</summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public long IdentificacaoContribuinte;

        ///<summary> 18.N - Código da Identificação Tributária [127-2]
        ///</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoIdentificacaoContribuinte;

        ///<summary> 19.N - Ano-base (AAAA) [129-4]
        ///</summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AnoBase;

        ///<summary> 20.N - Renavam - [133-9]
        ///</summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Renavam;

        ///<summary> 21.N - Uf – [142-2]
        ///</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        ///<summary> 22.N - Código do Município - [144-5]
        ///</summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoMunicipio;

        ///<summary> 23.N - Placa do Veículo – [149-7]
        ///</summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PlacaDoVeiculo;

        ///<summary> 24.N - Opção de Pagamento – [156-1]  N=Nacional
        ///</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OpcaoDePagamento;

        ///<summary> 25.N - Novo RENAVAM - Número RENAVAM com dígito - [157-12]
        ///</summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovoRenavam;

        /// <summary> 26.N - Brancos – [169-56]
        ///</summary>
        [FieldFixedLength(56)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        ///<summary> 27.N - Ocorrências p/ Retorno - [225-10]
        ///</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;

        #endregion [ Campos públicos ]
    }
}
