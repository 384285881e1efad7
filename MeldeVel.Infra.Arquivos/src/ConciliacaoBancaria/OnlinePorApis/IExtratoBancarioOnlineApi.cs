/*
 * Online statement API that extends IProcessoOnlineApi with a category list, a communication type,
 * a file-name template, and the same settable parameter and account lists.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis
{
    public interface IExtratoBancarioOnlineApi : IProcessoOnlineApi
    {
        List<CategoriaConciliacao> ObterCategorias();
        TipoDeComunicacaoEnum TipoDeComunicacao { get; }
        string TemplateNomeArquivo { get; }
        List<IParametroApi> ParametrosApi { get; set; }
        List<ContasApi> ContasApi { get; set; }
    }
}
