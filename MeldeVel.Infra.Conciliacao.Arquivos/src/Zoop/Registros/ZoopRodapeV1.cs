using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop.Registros
{
    /// <summary>
    /// Footer record, type "9". TotalRegistro counts lines excluding the header and footer, so a
    /// file with one merchant line and two transaction lines should read "00000003".
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class ZoopRodapeV1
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
        /// Somatório do número de linhas presentes no arquivo, excluindo o Header e o Rodapé.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;
        #endregion
    }
}
