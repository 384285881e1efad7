using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop.Registros
{
    /// <summary>
    /// Header record, type "0", one per file. The widths sum to 84 characters. IdentReprocesArquivo
    /// holds "HIST" for a historical load; otherwise it is blank, which is padding spaces that may
    /// be trimmed.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class ZoopHeaderArquivoV1
    {
        #region atributos da classe 
        /// <summary>
        /// 0 – Header de Arquivo
        /// 1– Detalhe do Estabelecimento
        /// 2 – Detalhe da Transação
        /// 3 – Detalhe Recebível 
        /// 4 – Ajuste Financeiro 
        /// 9 – Rodapé
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        /// <summary>
        /// Versão do Layout do arquivo;
        /// Exemplo: v1.0
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;
        /// <summary>
        /// Data da geração do arquivo YYYYMMDD
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataArquivo;
        /// <summary>
        /// Hora da geração do arquivo HHMMSS
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraArquivo;
        /// <summary>
        /// Código do Marketplace na Zoop
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Marketplace;
        /// <summary>
        /// Moeda utilizada das transações, sempre GALTAVEX
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoMoeda;
        /// <summary>
        /// Quantidade de registros  do tipo Estabelecimento (Registro Tipo 1) no arquivo. 
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeEstabelecimentos;
        /// <summary>
        /// Data em que o arquivo será pago YYYYMMDD
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMovimento;
        /// <summary>
        /// Caso arquivo seja uma carga histórica;
        /// True = ‘HIST'
        /// False = ''
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentReprocesArquivo;
        /// <summary>
        /// Identificador da Subconta Master da Zoop.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorMarketplace;
        #endregion
    }
}
