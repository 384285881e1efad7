using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote3
{
    /// <summary>
    /// Classe que corresponde ao Segmento O do arquivo de retorno do Banco do Abc
    /// </summary>
    [FixedLengthRecord()]
    public class BancoAbcPag240SegmentoOPix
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

        ///<summary> 8.O - Tipo de Movimento - [3-0] Inclusão N
        ///</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        ///<summary> 9.O - Código de Movimento - [32-2] Pagamento 71-99
        ///</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;

        ///<summary> 10.O - Código de Barras - C?digo de barras do tributo - [6-44]
        ///</summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        ///<summary> 11.O - Concessionária ou órgão - Nome da concessionária ou órgão - [54-30]
        ///</summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaConcessionariaOuOrgao;

        ///<summary> 12.O - Data do Vencimento - (aaaammdd) - [84-8]
        ///</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoVencimento;

        ///<summary> 13.O - Data do Pagamento - (aaaammdd) - [130-8]
        ///</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        ///<summary> 14.O - Valor a Pagar - [107-15]
        ///</summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAPagar;

        ///<summary> 15.O - Numero do controle - [160-20]
        ///</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        ///<summary> 16.O - Nosso número
        ///</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        ///<summary> 17.O - Brancos
        ///</summary>
        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary> 18.O - Ocorrencias para retorno
        ///</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;

        #endregion
    }
}
