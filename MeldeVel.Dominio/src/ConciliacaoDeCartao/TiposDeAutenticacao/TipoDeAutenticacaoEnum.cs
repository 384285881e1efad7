namespace MeldeVel.Dominio.ConciliacaoDeCartao.TiposDeAutenticacao
{
    public enum TipoDeAutenticacaoEnum
    {
        /// <summary>
        /// Onde não tem autenticação para consumir a API
        /// </summary>
        Nenhuma = 0,
        /// <summary>
        /// Implicit values follow on from Nenhuma, so LoginSenha is 1 and ChaveDeAutorizacao is 2.
        /// Reordering the members changes them.
        /// </summary>
        LoginSenha,
        ChaveDeAutorizacao,
        SemAutenticacao = Nenhuma
    }
}
