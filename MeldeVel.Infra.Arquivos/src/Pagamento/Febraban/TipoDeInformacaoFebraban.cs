namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban
{
    /* Significados dos códigos encontrados no [Tipo	2]
     * A finalidade de cada valor devem estar descritos no manual do layout do tributo, com exemplos*/

    //https://portal.febraban.org.br/pagina/3172/34/pt-br/pagamento_tributo_layouts
    //https://portal.febraban.org.br/arquivo/2799/pt-br

    public enum TipoDeInformacaoFebraban //Registro 1; campo [Tipo	2]- Tipo de informação 
    {
        /// <summary>
        /// Both values are explicit, so 0 is no member and an unset field holds a value outside the
        /// enum.
        /// </summary>
        EmpresaBancoNaoValida = 1,
        BancoValidaInformacao = 2
    }
}
