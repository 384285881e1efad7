using MeldeVel.Dominio.Sbo.Usuarios;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca
{
    /// <summary>
    /// Interface de domínio para operações de domínio da entidade <see cref="ParametroCobranca"/>
    /// <para>Usualmente responsável pelo acesso ao mecanismo de persistência e manipulação de <see cref="ParametroCobranca"/></para>
    /// </summary>
    public interface ITodosOsParametroCobranca
    {
        /// <summary>
        /// Looks up by company and user together, so one company has a separate record for each
        /// user.
        /// </summary>
        ParametroCobranca ObterPor(int empresaId, string usuarioNome);

        List<ParametroCobranca> ObterPor(List<int> empresasIds, string usuarioNome);

        /// <summary>
        /// Returns the new id, which ParametroCobrancaObjeto rows refer to by parametroId.
        /// </summary>
        int Incluir(ParametroCobranca parametro);

        void Atualizar(ParametroCobranca parametro);

        /// <summary>
        /// Removes a single parameter record.
        /// </summary>
        void Remover(ParametroCobranca parametro);
    }
}
