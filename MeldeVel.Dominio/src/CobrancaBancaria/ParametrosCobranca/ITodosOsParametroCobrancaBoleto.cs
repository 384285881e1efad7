using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca
{
    /// <summary>
    /// Interface de domínio para operações de domínio da entidade <see cref="ParametroCobrancaBoleto"/>
    /// <para>Usualmente responsável pelo acesso ao mecanismo de persistência e manipulação de <see cref="ParametroCobrancaBoleto"/></para>
    /// </summary>
    public interface ITodosOsParametroCobrancaBoleto
    {
        /// <summary>
        /// True when any boleto parameter exists for the company, whatever the user.
        /// </summary>
        bool ExisteParaEmpresa(int empresaId);

        /// <summary>
        /// Looks up by company and user name.
        /// </summary>
        ParametroCobrancaBoleto ObterPor(int empresaId, string usuarioNome);

        List<ParametroCobrancaBoleto> ObterPor(List<int> empresasIds, string usuarioNome);

        /// <summary>
        /// Write operations take one record at a time.
        /// </summary>
        void Incluir(ParametroCobrancaBoleto parametroCobrancaBoleto);

        void Atualizar(ParametroCobrancaBoleto parametroCobrancaBoleto);

        void Remover(ParametroCobrancaBoleto parametroCobrancaBoleto);
    }
}
