namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10
{
    /// <summary>
    /// Contém todos os escopos que existem na documentação do Pagamentos à Fornecedores Scope da versão 1.0.0
    /// para pagamento de fornecedores realizado pelo Banco do Brasil BB.
    /// <seealso cref="ManutencaoFornecedoresAutenticacao"/>
    /// </summary>
    public static class PagamentoOnlineScopeApiBb
    {
        /// <summary>
        /// A single space-separated string of scopes; a requested operation needs its scope present
        /// here, and a scope removed from the list drops that operation.
        /// </summary>
        public const string Scope = "pagamentos-lote.lotes-requisicao pagamentos-lote.transferencias-info pagamentos-lote.transferencias-requisicao pagamentos-lote.cancelar-requisicao pagamentos-lote.devolvidos-info pagamentos-lote.lotes-info pagamentos-lote.pagamentos-guias-sem-codigo-barras-info pagamentos-lote.pagamentos-info pagamentos-lote.pagamentos-guias-sem-codigo-barras-requisicao pagamentos-lote.pagamentos-codigo-barras-info pagamentos-lote.boletos-requisicao pagamentos-lote.guias-codigo-barras-info pagamentos-lote.guias-codigo-barras-requisicao pagamentos-lote.transferencias-pix-info pagamentos-lote.transferencias-pix-requisicao pagamentos-lote.pix-info pagamentos-lote.boletos-info";
    }
}
