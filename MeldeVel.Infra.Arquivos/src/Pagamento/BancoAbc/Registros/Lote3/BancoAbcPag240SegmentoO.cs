using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote3
{
    /// <summary>
    /// Classe que corresponde ao Segmento O do arquivo de retorno do Banco do Abc
    /// </summary>
    [FixedLengthRecord()]
    public class BancoAbcPag240SegmentoO
    {
        #region [ Campos públicos ]
        /// <summary> 3.O - Codigo do banco 
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        ///<summary> 4.O - Tipo do serviço - [1-3] Pagamento de Contas e Tributos.
        ///</summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        ///<summary> 5.O - Tipo de registro - [1-3]
        ///</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3"; 

        ///<summary> 6.O - Tipo de Segmento - [1-O] - Tributo com Código de Barras
        ///</summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;      

        ///<summary> 7.O - Segmento - [1-O]
        ///</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "O";       

        ///<summary> 8.O - Tipo de Movimento - [3-0] Inclusão
        ///</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;      

        ///<summary> 9.O - Código de Barras - C?digo de barras do tributo - [6-48]
        ///</summary>
        [FieldFixedLength(48)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;    

        ///<summary> 10.O - Concessionária ou órgão - Nome da concessionária ou órgão - [54-30]
        ///</summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaConcessionariaOuOrgao;     

        ///<summary> 11.O - Data do Vencimento - (ddmmaaaa) - [84-8]
        ///</summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoVencimento;   

        ///<summary> 12.O - Quantidade Moeda - [92-15]
        ///</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal QuantidadeMoeda;      

        ///<summary> 13.O - Valor a Pagar - [107-15]
        ///</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAPagar;     

        ///<summary> 14.O - Data do Pagamento - (ddmmaaaa) - [122-8]
        ///</summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoPagamento;    

        ///<summary> 15.O - Valor efetivo do pagamento - [130-15]
        ///</summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorEfetivoPagamento;

        ///<summary> 16.O - Brancos - [145-3]
        ///</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        ///<summary> 17.O - Numero da nota fiscal - [148-9]
        ///</summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNotaFical;

        ///<summary> 18.O - Brancos
        ///</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        ///<summary> 19.O - Numero do controle - [160-20]
        ///</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;   

        ///<summary> 20.O - Brancos
        ///</summary>
        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        ///<summary> 21.O - Nosso número
        ///</summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;
        
        /// <summary> 22.O - Ocorrencias para retorno
        ///</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;      


        ///<summary> 24.O - Moeda - [231-3]
        ///</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Moeda = "REAL";
        #endregion
    }
}
