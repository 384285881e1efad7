using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    /// <summary>
    /// A credit bureau's file layout: the common bank layout plus the movement type, the default
    /// remittance file name and the agreement field labels.
    /// </summary>
    public interface ILayoutDeAdminCredito : ILayoutBancario
    {
        int TipoMovimento { get; }

        string ArquivoDeRemessaPadrao { get; }

        IPropriedadeAdminCredito PropriedadeAdminCredito { get; }

        Dictionary<string, string> Bancos { get; }
    }
}
