/*
 * Plain data holder for one account: branch, account number and the branch's CPF/CNPJ, all kept as
 * strings.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis
{
    public class ContasApi
    {
        public string Agencia { get; set; }
        public string Conta { get; set; }
        public string CpfCnpjDaFilial { get; set; }
    }
}
