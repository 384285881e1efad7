/*
 * Reads open cheques that can be deposited, and deposits or cancels them through the SAP DI API.
 * ObterQueryChequeEmAberto is the shared query behind every read: it joins cheques to receivables
 * and keeps those not cancelled and with no DeptId. Depositar builds one cheque deposit on a
 * connection opened by the transaction controller and takes its header values from the first
 * cheque. It then writes the returned AbsEntry back to every cheque. Cancelar later uses that
 * value as the key of the deposit to cancel.
 */
using System;
using System.Collections.Generic;
using SAPbobsCOM;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.DepositosCheque;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Linq;
using System.Runtime.InteropServices;
using MeldeVel.Dominio.Comum;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.DepositosCheque
{
    public class TodosOsDepositoChequeSap : Repositorio<DepositoChequeSap>, ITodosOsDepositoChequeSap
    {
        /// <summary>
        /// Kept as well as being passed to the base class, because Depositar and Cancelar open
        /// their own connections with Crie.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;

        public TodosOsDepositoChequeSap(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada,
            IEmpresaDoSapConectada empresaDoSapConectada, IUsuarioConectado usuarioConectado)
            : base(controleDeTransacao)
        {
            _controleDeTransacao = controleDeTransacao;
            _empresaLogada = empresaLogada;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
        }

        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder) { }

        public DepositoChequeSap ObterPor(int codigo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryChequeEmAberto(db);
                return query.FirstOrDefault(x => x.Codigo == codigo);
            });
        }

        /// <summary>
        /// A null bancoDeDados falls back to the logged-in company database, and the result is the
        /// same open-cheque query that ObterTodosEmAberto returns.
        /// </summary>
        public List<DepositoChequeSap> ObterTodosPor(string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryChequeEmAberto(db);
                return query.ToList();
            });
        }

        public List<DepositoChequeSap> ObterTodosEmAberto(string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryChequeEmAberto(db);
                return query.ToList();
            });
        }

        private IQueryable<DepositoChequeSap> ObterQueryChequeEmAberto(DataConnection db)
        {
            var tabelaDepositoSap = ObterTabela<DepositoChequeSap>(db);
            var tabelaContaAReceber = ObterTabela<ContaReceber>(db);

            // The inner join drops cheques whose CotasAReceberId matches no receivable
            // NumeroInterno. The filter then keeps cheques whose cancel flag is No and whose
            // DeptId is null or 0. FilialId is taken from the receivable, not from the cheque.
            var query = tabelaDepositoSap.Join(tabelaContaAReceber,
                cheque => cheque.CotasAReceberId,
                contaAReceber => contaAReceber.NumeroInterno,
                (cheque, contaAReceber) => new { cheque, contaAReceber })
            .Where(x => x.cheque.CanceladoId == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao)
                        && (x.cheque.DeptId == null || x.cheque.DeptId == (decimal?)0))
            .Select(x => new DepositoChequeSap
            {
                Agencia = x.cheque.Agencia,
                CanceladoId = x.cheque.CanceladoId,
                Codigo = x.cheque.Codigo,
                CodigoParceiro = x.cheque.CodigoParceiro,
                Conta = x.cheque.Conta,
                ContaContabil = x.cheque.ContaContabil,
                CotasAReceberId = x.cheque.CotasAReceberId,
                Data = x.cheque.Data,
                DataRecido = x.cheque.DataRecido,
                Detalhes = x.cheque.Detalhes,
                FilialId = x.contaAReceber.FilialCodigo,
                Moeda = x.cheque.Moeda,
                DeptId = x.cheque.DeptId,
                NomeParceiro = x.cheque.NomeParceiro,
                NumeroBanco = x.cheque.NumeroBanco,
                NumeroCheque = x.cheque.NumeroCheque,
                UsuarioId = x.cheque.UsuarioId,
                ValorCheque = x.cheque.ValorCheque,
                PaisBanco = x.cheque.PaisBanco,
                PreDatadoId = x.cheque.PreDatadoId
            });

            return query;
        }
        public void Depositar(List<DepositoChequeSap> depositoChequesSap)
        {
            // Header fields are read from the first cheque only, so the list must hold at least
            // one cheque, and the bank account, branch, remarks and date of the other cheques are
            // never read.
            var primeiroDepositoChequeSap = depositoChequesSap.FirstOrDefault();

            using (var conexao = _controleDeTransacao.Crie())
            {
                var companyService = conexao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado).GetCompanyService();
                var depositosService = (IDepositsService)companyService.GetBusinessService(ServiceTypes.DepositsService);
                var deposito = (Deposit)depositosService.GetDataInterface(DepositsServiceDataInterfaces.dsDeposit);

                deposito.DepositType = BoDepositTypeEnum.dtChecks;
                deposito.DepositAccountType = BoDepositAccountTypeEnum.datBankAccount;
                deposito.DepositAccount = primeiroDepositoChequeSap.ContaContabilBanco;
                // Remarks are cut to 50 characters, so a 60-character note keeps its first 50.
                deposito.JournalRemarks = primeiroDepositoChequeSap.Observacao.Length > 50
                    ? primeiroDepositoChequeSap.Observacao.Substring(0, 50)
                    : primeiroDepositoChequeSap.Observacao;
                // The branch is set only for a positive FilialId, so zero leaves BPLID unset.
                if (primeiroDepositoChequeSap.FilialId > 0)
                {
                    deposito.BPLID = Convert.ToInt32(primeiroDepositoChequeSap.FilialId);
                }
                deposito.DepositDate = primeiroDepositoChequeSap.DataDeposito;

                deposito.VoucherAccount = primeiroDepositoChequeSap.ContaContabilBanco;
                deposito.CommissionAccount = primeiroDepositoChequeSap.ContaContabil;
                deposito.CommissionDate = primeiroDepositoChequeSap.DataDeposito;

                // One check line is added per cheque, keyed by its Codigo, so every cheque in the
                // list ends up in the same deposit.
                var linhas = deposito.Checks;
                foreach (var item in depositoChequesSap)
                {
                    var linha = linhas.Add();
                    linha.CheckKey = item.Codigo;
                }

                // AddDeposit returns the parameters of the created deposit, and its AbsEntry is
                // the key that is copied to the cheques below.
                var depositoParametro = depositosService.AddDeposit(deposito);

                // Complete is reached only after AddDeposit returns. If AddDeposit throws, the
                // using block disposes the connection without completing it.
                conexao.Complete();

                // Releases the COM company service object once the deposit has been added.
                companyService.ReleaseCom();

                // Every cheque in the batch gets the same deposit key, so three cheques all
                // receive AbsEntry 42 when that is the new deposit's key.
                depositoChequesSap.ForEach(d => d.DepositoId = depositoParametro.AbsEntry);
            }
        }

        public void Cancelar(DepositoChequeSap depositoChequeSap)
        {
            using (var conexao = _controleDeTransacao.Crie())
            {
                var companyService = conexao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado).GetCompanyService();
                var depositosService = (IDepositsService)companyService.GetBusinessService(ServiceTypes.DepositsService);
                // A parameter entry is taken from a new deposit list only to carry the AbsEntry
                // that CancelDeposit needs, so DepositoId must already hold the key set by
                // Depositar.
                var depositoParameters = depositosService.GetDepositList();
                var depositoParameter = depositoParameters.Add();
                depositoParameter.AbsEntry = depositoChequeSap.DepositoId;

                depositosService.CancelDeposit(depositoParameter);

                // Completion follows a successful CancelDeposit, the same order that Depositar
                // uses.
                conexao.Complete();

                companyService.ReleaseCom();
            }
        }
    }
}
