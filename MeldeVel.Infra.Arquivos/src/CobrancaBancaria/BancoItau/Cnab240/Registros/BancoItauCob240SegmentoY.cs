using FileHelpers;
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros
{
    [FixedLengthRecord()]
    public partial class BancoItauCob240SegmentoY
    {
        #region Campo 001 a 007 (Cód. do serviço)
        /// <summary>
        /// Código fixo "341" (determinado pelo banco)
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string Banco;

        /// <summary>
        /// Atribuído, em ordem sequencial, pelo Itaú para identificar o lote.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string LoteDeServico;

        /// <summary>
        /// “3” (Preenchimento fixo)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Sequencial cujo objetivo é de identificar os diferentes lotes, em um arquivo, dentro de um mesmo serviço.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string SequencialRegistroLote;
        #endregion


        #region Campo 008 a 017 (Segmento)
        /// <summary>
        /// “Y” (Preenchimento fixo)
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "Y";

        /// <summary>
        /// (Preenchimento livre)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, CharAlign.Space)]
        public string Brancos;

        /// <summary>
        /// Código de movimento:
        /// 01 – Inclusão 
        /// 02 - Alteração
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string AcaoRemessa;

        /// <summary>
        /// Identificação do registro opcional (colunas 018 a 019):
        /// 01 – Sacador
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string CodigoRegistroOpcional = "01";

        /// <summary>
        /// Tipo de inscrição do sacador:
        /// 0 – Não informado 
        /// 1 – CPF
        /// 2 – CNPJ
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string TipoDeInscricaoSacador;

        /// <summary>
        /// Número da inscrição do sacador:
        /// CPF ou CNPJ.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string NumeroInscricaoSacador;

        /// <summary>
        /// Nome do sacador.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, CharAlign.Space)]
        public string NomeDoSacador;

        /// <summary>
        /// Endereço do sacador.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, CharAlign.Space)]
        public string EnderecoDoSacador;

        /// <summary>
        /// Bairro do sacador.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, CharAlign.Space)]
        public string BairroSacador;

        /// <summary>
        /// CEP do sacador.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string CepSacador;

        /// <summary>
        /// Cidade do sacador.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, CharAlign.Space)]
        public string CidadeSacador;

        /// <summary>
        /// UF da cidade do sacador.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, CharAlign.Space)]
        public string UfSacador;
        #endregion

        #region Até Fim
        /// <summary>
        /// (Preenchimento livre)
        /// </summary>
        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Left, CharAlign.Space)]
        public string Brancos2;
        #endregion
    }
}
