using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop.Registros
{
    /// <summary>
    /// Merchant record, type "1". AllowVariableLength lets FileHelpers accept lines shorter or
    /// longer than the summed widths of 1+14+50+1+8+8 = 82 characters. The two counts are kept as
    /// zero-padded strings, so converting them is left to the caller.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class ZoopDetalheEstabelecimentoV1
    {
        #region atributos da classe
        /// <summary>
        /// Controle interno nosso para remontar o arquivo original que eles enviaram.
        /// </summary>
        [FieldHidden]
        public int Sequencia;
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
        /// Identificacao do Estabelecimento
        /// Código do Lojista na Zoop
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoEstabelecimento;
        /// <summary>
        /// Nome do Estabelecimento
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEstabelecimento;
        /// <summary>
        /// Tipo do Estabelecimento
        /// 1-Pessoa Física
        /// 2-Pessoa Jurídica
        /// 3-Recarga de Telefone
        /// 4-Acordo comercial com a Zoop
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoEstabelecimento;
        /// <summary>
        /// Quantidade de Transações do Estabelecimento.
        /// Campo utilizado para contagem do número de registros do tipo transação (REGISTRO TIPO 2) no arquivo.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTransacoes;
        /// <summary>
        /// Quantidade de Ajustes Financeiros do Estabelecimento.
        /// Campo utilizado para contagem do número de registros do tipo “Ajuste Financeiro”(REGISTRO TIPO 4) no arquivo
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeAjustesFinanceiros;
        #endregion
    }
}
