using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote4
{
    /// <summary>
    /// Classe que corresponde ao Segmento W do arquivo de retorno do Banco do Abc
    /// </summary>
    [FixedLengthRecord()]
    public class BancoAbcPag240SegmentoW1Pix
    {
        #region [ Campos públicos ]

        ///<summary> 3.W1 - Identificador do Tributo - [8-2]
        ///</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDeTributo;

        ///<summary> 4.W1 - Código da Receita do Tributo - [10-6]
        ///</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceitaDoTributo;

        ///<summary> 5.W1 - Tipo de Identificação do Contribuinte - [16-2] Usado quando Códigos contidos nos campos de 11 a 21 do Seg W nao atendem as receitas abaixo
        ///</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeIdentificacaoDoContribuinte;

        ///<summary> 6.W1 - Identificação do Contribuinte - [18-14]
        ///</summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoContribuinte;

        ///<summary> 7.W1 - Campo Identificador GFIP - [32-16] Uso exclusivo FGTS
        ///</summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CampoIdentificadorFgts;

        ///<summary> 8.W1 - Lacre de Conectividade Social – [48-9] Uso exclusivo FGTS
        ///</summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LacreDoConectividadeSocial;

        ///<summary> 9.W1 - Dígito do Lacre de Conectividade Social – [57-2] Uso exclusivo FGTS
        ///</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDoLacreDoConectividadeSocial;

        ///<summary> 10.W1 - Uso Exclusivo – [59-1]
        ///</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoExclusivo;

        #endregion
    }
}
