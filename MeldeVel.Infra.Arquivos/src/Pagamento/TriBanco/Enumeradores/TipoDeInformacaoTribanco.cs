namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Enumeradores
{
    /* Significados dos códigos encontrados no [Tipo	2]
     * A finalidade de cada valor devem estar descritos no manual do layout do tributo, com exemplos*/

    //https://portal.febraban.org.br/pagina/3172/34/pt-br/pagamento_tributo_layouts
    //https://portal.febraban.org.br/arquivo/2799/pt-br

    public enum TipoDeInformacaoTribanco //Registro 1; campo [Tipo	2]- Tipo de informação 
    {
        /// <summary>
        /// 1 means the bank does not validate, 2 means it does, as in the Febraban version.
        /// </summary>
        EmpresaBancoNaoValida = 1,
        BancoValidaInformacao = 2
    }
}
