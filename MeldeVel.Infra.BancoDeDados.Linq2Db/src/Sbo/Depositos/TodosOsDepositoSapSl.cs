/*
 * Reads card deposit records from the logged-in company database and creates or cancels them
 * through the SAP Service Layer. Reads go through the base repository's Executar on the company
 * database. Incluir turns a DepositoSap into a JSON payload with ObterJson, posts it to the
 * Deposits endpoint and blocks until the reply arrives, then returns the AbsEntry key. Cancelar
 * posts to the cancel action of that entity, addressed by DepositoId.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using B1SLayer;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.Depositos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;
using SimpleJson;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Depositos
{
    public class TodosOsDepositoSapSl : Repositorio<DepositoSap>, ITodosOsDepositoSap
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITodosSboVersion _todosSboVersion;
        private readonly IServiceLayerApi _serviceLayerApi;

        public TodosOsDepositoSapSl(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada,
            ITodosSboVersion todosSboVersion, IServiceLayerApi serviceLayerApi)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _todosSboVersion = todosSboVersion;
            _serviceLayerApi = serviceLayerApi;
        }

        /// <summary>
        /// Left empty, so this repository adds no fluent mappings of its own.
        /// </summary>
        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder) { }

        public DepositoSap ObterPor(int depositoId)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela(db);
                return tabela.FirstOrDefault(x => x.DepositoId == depositoId);
            });
        }

        public List<DepositoSap> ObterPor(List<int> depositoIds)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela(db);
                // The LINQ provider turns Contains into an IN filter, so an empty id list gives an
                // empty result.
                return tabela.Where(x => depositoIds.Contains(x.DepositoId)).ToList();
            });
        }

        /// <summary>
        /// Only AbsEntry is read back from the Service Layer reply to the POST, and it becomes the
        /// new deposit's key.
        /// </summary>
        private class DepositoSapSl
        {
            public int AbsEntry { get; set; }
        }

        public int Incluir(DepositoSap depositoSap)
        {
            var json = ObterJson(depositoSap);

            var serviceLayer = _serviceLayerApi.ObterServiceLayer();

            SLRequest requisicao = serviceLayer.Request("Deposits");

            Task<DepositoSapSl> tarefa = requisicao.PostAsync<DepositoSapSl>(json);
            // Wait blocks the caller until the POST ends, and a failed request surfaces here as an
            // AggregateException.
            tarefa.Wait();
            var depositoSapSl = tarefa.Result;

            return depositoSapSl.AbsEntry;
        }

        private SimpleJson.JsonObject ObterJson(DepositoSap depositoSap)
        {
            // Journal remarks are limited to 254 characters on SAP 10 or later and to 50 on older
            // versions.
            var maxLength = _todosSboVersion.EhSap10OuSuperior() ? 254 : 50;

            var json = new SimpleJson.JsonObject();
            var jsonTask = new SimpleJson.JsonArray();

            json.AddNew("DepositType", "dtCredit");
            json.AddNew("DepositAccountType", "datBankAccount");
            json.AddNew("DepositAccount", depositoSap.ContaContabilBanco);
            json.AddNew("JournalRemarks", depositoSap.Historico.MaxLength(maxLength));
            // BPLID is sent only for a positive branch id, so a FilialId of zero leaves the branch
            // out of the payload.
            if (depositoSap.FilialId > 0)
            {
                json.AddNew("BPLID", depositoSap.FilialId);
            }
            json.AddNew("DepositDate", depositoSap.Data.ToString("yyyy-MM-dd"));
            json.AddNew("VoucherAccount", depositoSap.ContaContabilBanco);
            json.AddNew("CommissionAccount", depositoSap.ContaContabilComissao);
            json.AddNew("CommissionDate", depositoSap.DataComissao.ToString("yyyy-MM-dd"));

            // Each card receipt becomes one credit line keyed by its ComprovanteId.
            foreach (var cartao in depositoSap.DepositoCartoes)
            {
                var jsonLine = new SimpleJson.JsonObject();
                jsonLine.AddNew("AbsId", cartao.ComprovanteId);
                jsonTask.Add(jsonLine);
            }
            json.Add("CreditLines", jsonTask);
            // Commission is the total of all card commissions, so 1.50 and 2.25 give 3.75, and an
            // empty card list gives 0.
            json.AddNew("Commission", (double)depositoSap.DepositoCartoes.Sum(x => x.ValorComissao));
            return json;
        }

        public void Cancelar(DepositoSap depositoSap)
        {
            var serviceLayer = _serviceLayerApi.ObterServiceLayer();

            // The DepositoId stored earlier is the entity key, so id 15 posts to
            // Deposits(15)/CancelDeposit.
            SLRequest requisicao = serviceLayer.Request($"Deposits({depositoSap.DepositoId})/CancelDeposit");

            Task tarefa = requisicao.PostAsync();
            tarefa.Wait();
        }
    }
}
