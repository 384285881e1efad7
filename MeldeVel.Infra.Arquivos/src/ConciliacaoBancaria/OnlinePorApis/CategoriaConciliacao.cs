/*
 * Plain data holder for a reconciliation category: a code, a description and a numeric Situacao.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis
{
    public class CategoriaConciliacao
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public int Situacao { get; set; }
    }
}
