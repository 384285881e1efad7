using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.ProcessamentoOnline
{
    /// <summary>
    /// ENUM que Armazena os tipos de ambientes do processo da apis
    /// </summary>
    public enum EnumTipoAmbienteProcessoApi
    {
        /// <summary>
        /// NaoInformado = 0 is the default, so an unset environment is neither test nor production.
        /// </summary>
        [Description("Não Informado")]
        NaoInformado,
        [Description("Teste")]
        Teste,
        [Description("Produção")]
        Producao,
        [Description("Teste")]
        Homologacao = Teste
    }
}
