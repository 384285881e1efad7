using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote4
{
    /// <summary>
    /// Classe que corresponde ao Segmento W do arquivo de retorno do Banco do Abc
    /// </summary>
    [FixedLengthRecord()]
    public class BancoAbcPag240SegmentoWPix
    {

        #region [ Campos públicos ]
        ///<summary> 3.W - Codigo do banco - [3-246]
        ///</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        ///<summary> 4.W - Tipo do serviço - [1-3] Pagamento de Contas e Tributos.
        ///</summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        ///<summary> 5.W - Tipo de registro - [1-3]
        ///</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        ///<summary> 6.W - Tipo de Segmento - [1-N2] - Tributo com Código de Barras
        ///</summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        ///<summary> 7.W - Segmento - [1-N]
        ///</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "W";

        ///<summary> 8.W - Registro Complementar - [6-0] Uma ocorrência para cada 70 posições. UM Tipo de movimento Inclusão.
        ///</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RegistroComplementar;

        ///<summary> 9.W - Identifica Uso Informações 1 e 2 - [7-1] – Usar sempre 9
        ///</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaUsoInformacoes1E2;

        ///<summary> 10.W - 1ª Informação Complementar para o Tributo Sem Código de Barras o Tributo Com Código de Barras – [8-80]
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementar1;

        ///<summary> 11.W - 2ª Informação Complementar para o Tributo Sem Código de Barras o Tributo Com Código de Barras – [88-80]
        ///</summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementar2;

        ///<summary> 12.W - 3ª Informação Complementar para o Tributo Sem Código de Barras o Tributo Com Código de Barras - [168-50]
        ///</summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementar3;

        ///<summary> 13.W - Brancos – [218-4]
        ///</summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        ///<summary> 14.W - Ocorrências p/ Retorno - [224-10]
        ///</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;

        #endregion [ Campos públicos ]
    }
}
