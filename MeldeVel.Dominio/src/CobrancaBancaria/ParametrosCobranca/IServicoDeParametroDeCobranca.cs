using MeldeVel.Dominio.Sbo.Usuarios;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca
{
    /// <summary>
    /// Serviço de domínio para operações de <see cref="ParametroCobranca"/>
    /// <para>Usualmente responsável pela execução de regras de validação e regras de negócio</para>
    /// <para>O serviço NÃO deve ser exposto para a camada de apresentação diretamente, para isto crie um serviço de aplicação e utilize-o através da camada de tela</para>
    /// </summary>
    public interface IServicoDeParametroDeCobranca
    {
        /// <summary>
        /// Billing parameters are kept per company and per user name together.
        /// </summary>
        ParametroCobranca ObterPor(int empresaId, string usuarioNome);

        /// <summary>
        /// Batch form for several companies of the same user.
        /// </summary>
        List<ParametroCobranca> ObterPor(List<int> empresaIds, string usuarioNome);

        /// <summary>
        /// Saves the parameters as given.
        /// </summary>
        void Salvar(ParametroCobranca parametro);

        /// <summary>
        /// Boleto-specific parameters, with the same company and user key.
        /// </summary>
        ParametroCobrancaBoleto ObterParametroBoletoPor(int empresaId, string usuarioNome);

        /// <summary>
        /// Copies the parameters to the listed users; when the flag is true, only the current
        /// company receives them.
        /// </summary>
        void ReplicarParametros(List<UsuarioSbo> usuarios, ParametroCobranca parametro, bool replicarSomenteParaEmpresaAtual = false);
    }
}
