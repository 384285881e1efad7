namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Enumeradores
{
    /* Significados dos códigos encontrados no [Tipo	2]
     * A finalidade de cada valor devem estar descritos no manual do layout do tributo, com exemplos*/

    //https://portal.febraban.org.br/pagina/3172/34/pt-br/pagamento_tributo_layouts
    //https://portal.febraban.org.br/arquivo/2799/pt-br

    public enum TipoDeInformacaoSicredi //Registro 1; campo [Tipo	2]- Tipo de informação 
    {
        /// <summary>
        /// Same values as TipoDeInformacaoFebraban: 1 means the bank does not validate, 2 means it
        /// does.
        /// </summary>
        EmpresaBancoNaoValida = 1,
        BancoValidaInformacao = 2
    }
}
